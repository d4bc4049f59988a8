/*
 * Shows two radio-style check boxes that share radio group 1 and binds only the approve box to
 * Descriptor.ApprovePartnerMistakes. LoadControls copies the descriptor value into the box, and
 * ApplyControls writes the box's state back after the base class does its own work.
 */
using System.Data;
using System.Windows.Forms;
using ZENTALIO.Forms.NewProjectWizard;

namespace ZENTALIO.Forms.NewProjectWizard
{
    public class ApprovePartnerMistakesSetupItemFrame : NewProjectWizardFrame
    {
        #region components
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.CheckEdit checkEditNotApprove;
        private DevExpress.XtraEditors.CheckEdit checkEditApprove;
        private DevExpress.XtraEditors.LabelControl labelControlNotApprove;
        private DevExpress.XtraEditors.LabelControl labelControlApprove;
        #endregion

        public ApprovePartnerMistakesSetupItemFrame()
        {
            InitializeComponent();
        }

        public override void LoadControls()
        {
            base.LoadControls();
            // Only the approve box is set from the descriptor, so a false value leaves it
            // unchecked.
            checkEditApprove.Checked = Descriptor.ApprovePartnerMistakes;
        }

        public override void ApplyControls()
        {
            base.ApplyControls();
            // The not-approve box is never read: false is stored whenever the approve box is
            // unchecked, whatever the other box shows.
            Descriptor.ApprovePartnerMistakes = checkEditApprove.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApprovePartnerMistakesSetupItemFrame));
            this.checkEditNotApprove = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditApprove = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlNotApprove = new DevExpress.XtraEditors.LabelControl();
            this.labelControlApprove = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditNotApprove.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditApprove.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // checkEditNotApprove
            // 
            resources.ApplyResources(this.checkEditNotApprove, "checkEditNotApprove");
            this.checkEditNotApprove.Name = "checkEditNotApprove";
            this.checkEditNotApprove.Properties.Caption = resources.GetString("checkEditNotApprove.Properties.Caption");
            this.checkEditNotApprove.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((DevExpress.XtraEditors.Controls.CheckStyles.UserDefined | DevExpress.XtraEditors.Controls.CheckStyles.Radio)));
            this.checkEditNotApprove.Properties.RadioGroupIndex = 1;
            // 
            // checkEditApprove
            // 
            resources.ApplyResources(this.checkEditApprove, "checkEditApprove");
            this.checkEditApprove.Name = "checkEditApprove";
            this.checkEditApprove.Properties.Caption = resources.GetString("checkEditApprove.Properties.Caption");
            this.checkEditApprove.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((DevExpress.XtraEditors.Controls.CheckStyles.UserDefined | DevExpress.XtraEditors.Controls.CheckStyles.Radio)));
            this.checkEditApprove.Properties.RadioGroupIndex = 1;
            this.checkEditApprove.TabStop = false;
            // 
            // labelControlNotApprove
            // 
            resources.ApplyResources(this.labelControlNotApprove, "labelControlNotApprove");
            this.labelControlNotApprove.Appearance.Options.UseTextOptions = true;
            this.labelControlNotApprove.Appearance.TextOptions.VAlignment = ((DevExpress.Utils.VertAlignment)(DevExpress.Utils.VertAlignment.Top));
            this.labelControlNotApprove.Appearance.TextOptions.WordWrap = ((DevExpress.Utils.WordWrap)(DevExpress.Utils.WordWrap.NoWrap));
            this.labelControlNotApprove.Name = "labelControlNotApprove";
            // 
            // labelControlApprove
            // 
            resources.ApplyResources(this.labelControlApprove, "labelControlApprove");
            this.labelControlApprove.Appearance.Options.UseTextOptions = true;
            this.labelControlApprove.Appearance.TextOptions.VAlignment = ((DevExpress.Utils.VertAlignment)(DevExpress.Utils.VertAlignment.Top));
            this.labelControlApprove.Appearance.TextOptions.WordWrap = ((DevExpress.Utils.WordWrap)(DevExpress.Utils.WordWrap.NoWrap));
            this.labelControlApprove.Name = "labelControlApprove";
            // 
            // ApprovePartnerMistakesSetupItemFrame
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.labelControlApprove);
            this.Controls.Add(this.labelControlNotApprove);
            this.Controls.Add(this.checkEditApprove);
            this.Controls.Add(this.checkEditNotApprove);
            this.Name = "ApprovePartnerMistakesSetupItemFrame";
            ((System.ComponentModel.ISupportInitialize)(this.checkEditNotApprove.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditApprove.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
