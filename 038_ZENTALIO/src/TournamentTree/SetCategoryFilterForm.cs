/*
 * Dialog for choosing a category filter made of bands and modes. LoadControls resets both editors
 * to new default CategoryBands and CategoryModes values and fills a label for each; afterwards
 * each editor's CheckedChanged event refreshes its label with the text form of the current value.
 * Callers read the chosen filter through GetBands and GetModes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ZENTALIO.Forms;
using ZENTALIO.Props;
namespace ZENTALIO.TournamentTree
{
	public class SetCategoryFilterForm : BaseDialogForm
	{	private System.ComponentModel.IContainer components;
        private CategoryBandEditor categoryBandEditor;
        private CategoryModeEditor categoryModeEditor;
        private DevExpress.XtraEditors.LabelControl labelControlBand;
        private DevExpress.XtraEditors.LabelControl labelControlMode;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.LabelControl labelControlBands;
        private DevExpress.XtraEditors.LabelControl labelControlModes;

		public SetCategoryFilterForm()
		{
            InitializeComponent();
            // The handlers are wired in code and only at run time, so the designer never runs
            // them.
            if (!this.isDesignMode)
            {
                this.categoryBandEditor.CheckedChanged += new EventHandler(categoryBandEditor_CheckedChanged);
                this.categoryModeEditor.CheckedChanged += new EventHandler(categoryModeEditor_CheckedChanged);
            }
        }

        private void categoryBandEditor_CheckedChanged(object sender, EventArgs e)
        {
            this.showBands();
        }

        private void categoryModeEditor_CheckedChanged(object sender, EventArgs e)
        {
            this.showModes();
        }

        /// <summary>
        /// Returns the editor's current value; the labels use it too, so it is called before the
        /// dialog is shown.
        /// </summary>
        public ZENTALIO.Core.Action.CategoryBands GetBands()
        {
        return this.categoryBandEditor.GetValue();
        }

        public ZENTALIO.Core.Action.CategoryModes GetModes()
        {
            return this.categoryModeEditor.GetValue();
        }

        protected override void LoadControls()
        {
            // These values replace whatever the editors held, so the dialog opens with default
            // bands and modes.
            this.categoryBandEditor.SetValue(new ZENTALIO.Core.Action.CategoryBands());
            this.categoryModeEditor.SetValue(new ZENTALIO.Core.Action.CategoryModes());
            // Filling the labels here covers SetValue not raising CheckedChanged; if it does, each
            // label is simply set twice to the same text.
            this.showBands();
            this.showModes();
        }

        private void showBands()
        {
            // The label text is the value's ToString form, so its wording depends on how
            // CategoryBands formats itself.
            this.labelControlBands.Text = this.GetBands().ToString();
        }

        private void showModes()
        {
            this.labelControlModes.Text = this.GetModes().ToString();
        }

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetCategoryFilterForm));
            this.categoryBandEditor = new ZENTALIO.Props.CategoryBandEditor();
            this.categoryModeEditor = new ZENTALIO.Props.CategoryModeEditor();
            this.labelControlBand = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMode = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlBands = new DevExpress.XtraEditors.LabelControl();
            this.labelControlModes = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // categoryBandEditor
            // 
            this.categoryBandEditor.EditorService = null;
            resources.ApplyResources(this.categoryBandEditor, "categoryBandEditor");
            this.categoryBandEditor.Name = "categoryBandEditor";
            // 
            // categoryModeEditor
            // 
            this.categoryModeEditor.EditorService = null;
            resources.ApplyResources(this.categoryModeEditor, "categoryModeEditor");
            this.categoryModeEditor.Name = "categoryModeEditor";
            // 
            // labelControlBand
            // 
            resources.ApplyResources(this.labelControlBand, "labelControlBand");
            this.labelControlBand.Name = "labelControlBand";
            // 
            // labelControlMode
            // 
            resources.ApplyResources(this.labelControlMode, "labelControlMode");
            this.labelControlMode.Name = "labelControlMode";
            // 
            // simpleButtonOk
            // 
            this.simpleButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.simpleButtonOk, "simpleButtonOk");
            this.simpleButtonOk.Name = "simpleButtonOk";
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.simpleButtonCancel, "simpleButtonCancel");
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            // 
            // labelControlBands
            // 
            resources.ApplyResources(this.labelControlBands, "labelControlBands");
            this.labelControlBands.Name = "labelControlBands";
            // 
            // labelControlModes
            // 
            resources.ApplyResources(this.labelControlModes, "labelControlModes");
            this.labelControlModes.Name = "labelControlModes";
            // 
            // SetCategoryFilterForm
            // 
            this.AcceptButton = this.simpleButtonOk;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.simpleButtonCancel;
            this.Controls.Add(this.labelControlModes);
            this.Controls.Add(this.labelControlBands);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOk);
            this.Controls.Add(this.labelControlMode);
            this.Controls.Add(this.labelControlBand);
            this.Controls.Add(this.categoryModeEditor);
            this.Controls.Add(this.categoryBandEditor);
            this.Name = "SetCategoryFilterForm";
            this.ShowIcon = false;
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion
	}
}
