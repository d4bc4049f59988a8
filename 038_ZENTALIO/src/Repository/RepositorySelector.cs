/*
 * Dialog for picking an assembly item shown by a repository observer control, returned through
 * SelectedAssembly. The observer is opened in LoadControls and closed after the form closes. Its
 * SelectionChanged event keeps the OK button enabled only while the selection is an IAssemblyItem,
 * and its SelectAndExit event or a click on OK sets DialogResult.OK only in that case.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ZENTALIO.Forms;
using Common;

namespace ZENTALIO.Repository
{
    public class RepositorySelector : BaseDialogForm
    {
        private System.ComponentModel.IContainer components;
        private RepositoryObserverControl repositoryObserver;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;

        public RepositorySelector()
        {
            InitializeComponent();
            // Outside the designer the OK button starts disabled unless the observer already
            // reports an assembly.
            if (!isDesignMode)
            {
            	this.setButtonOkEnabled();
            }
        }

        protected override void LoadControls()
        {
            repositoryObserver.Open();
        }

        protected override void OnClosed(EventArgs e)
        {
            // Pairs with the Open in LoadControls, after the base close handling.
            repositoryObserver.Close();
            base.OnClosed(e);
        }

        /// <summary>
        /// Read after the dialog returns; it queries the observer's current selection instead of a
        /// stored value.
        /// </summary>
        public IAssemblyItem SelectedAssembly
        {
            get { return getSelectedAssembly(); }
        }

        private void setButtonOkEnabled()
        {
            // Called on construction and on every selection change, so the button never stays
            // enabled for a non-assembly selection.
            this.simpleButtonOk.Enabled = ( this.getSelectedAssembly() != null);
        }

        private void observerControl_SelectionChanged(object sender, EventArgs e)
        {
            IAssemblyItem assemblyItem = this.getSelectedAssembly();
            if (assemblyItem != null)
            {
                this.showItemDescription(assemblyItem.Description);
            }
            else
            {
                this.showItemDescription(string.Empty);
            }

			this.setButtonOkEnabled();
        }

        private void showItemDescription(string text)
        {
        }

        private IAssemblyItem getSelectedAssembly()
        {
            // The as cast gives null both when nothing is selected and when the selected item is
            // another kind, so both cases count as no choice.
            return this.repositoryObserver.SelectedItem as IAssemblyItem;
        }

        private void observerControl_SelectAndExit(object sender, EventArgs e)
        {
            this.selectAndExit();
        }

        private void simpleButtonOk_Click(object sender, EventArgs e)
        {
            this.selectAndExit();
        }

        /// <summary>
        /// With no assembly selected nothing happens and the dialog stays open; the OK button also
        /// carries DialogResult.OK, so this check matters mainly for the observer's SelectAndExit
        /// path.
        /// </summary>
        private void selectAndExit()
        {
           	IAssemblyItem assemblyItem = this.getSelectedAssembly();
            if (assemblyItem != null)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RepositorySelector));
            this.repositoryObserver = new ZENTALIO.Repository.RepositoryObserverControl();
            this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // repositoryObserver
            // 
            resources.ApplyResources(this.repositoryObserver, "repositoryObserver");
            this.repositoryObserver.Name = "repositoryObserver";
            this.defaultToolTipController.SetSuperTip(this.repositoryObserver, null);
            this.repositoryObserver.SelectionChanged += new System.EventHandler(this.observerControl_SelectionChanged);
            this.repositoryObserver.SelectAndExit += new System.EventHandler(this.observerControl_SelectAndExit);
            // 
            // simpleButtonOk
            // 
            resources.ApplyResources(this.simpleButtonOk, "simpleButtonOk");
            this.simpleButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButtonOk.Name = "simpleButtonOk";
            this.simpleButtonOk.Click += new System.EventHandler(this.simpleButtonOk_Click);
            // 
            // simpleButtonCancel
            // 
            resources.ApplyResources(this.simpleButtonCancel, "simpleButtonCancel");
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            // 
            // RepositorySelector
            // 
            this.AcceptButton = this.simpleButtonOk;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.simpleButtonCancel;
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOk);
            this.Controls.Add(this.repositoryObserver);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "RepositorySelector";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.defaultToolTipController.SetSuperTip(this, null);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
