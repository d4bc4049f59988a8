/*
 * Shows a dialog saying no update is needed, with the current version from an UpdateInfo and a
 * checkbox for the automatic update check. ShowInfo builds the form, assigns UpdateInfo, then
 * calls Execute. LoadControls fills the controls from UpdateInfo and the application settings, so
 * UpdateInfo must be set before it runs.
 */
using DevExpress.XtraEditors;

namespace ZENTALIO.Forms
{
    public class UpdateUnnecessarilyForm : BaseDialogForm
    {
        private System.ComponentModel.IContainer components;
        private CheckEdit checkEditAutoCheckUpdates;
        private SimpleButton simpleButtonClose;
        private MemoEdit memoEditUpdateInfo;
        private UpdateInfo updateInfo;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateUnnecessarilyForm));
            this.checkEditAutoCheckUpdates = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.memoEditUpdateInfo = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAutoCheckUpdates.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditUpdateInfo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // checkEditAutoCheckUpdates
            // 
            resources.ApplyResources(this.checkEditAutoCheckUpdates, "checkEditAutoCheckUpdates");
            this.checkEditAutoCheckUpdates.Name = "checkEditAutoCheckUpdates";
            this.checkEditAutoCheckUpdates.Properties.Caption = resources.GetString("checkEditAutoCheckUpdates.Properties.Caption");
            // 
            // simpleButtonClose
            // 
            this.simpleButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.simpleButtonClose, "simpleButtonClose");
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
            // 
            // memoEditUpdateInfo
            // 
            resources.ApplyResources(this.memoEditUpdateInfo, "memoEditUpdateInfo");
            this.memoEditUpdateInfo.Name = "memoEditUpdateInfo";
            this.memoEditUpdateInfo.Properties.ReadOnly = true;
            this.memoEditUpdateInfo.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.memoEditUpdateInfo.TabStop = false;
            // 
            // UpdateUnnecessarilyForm
            // 
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.simpleButtonClose;
            this.Controls.Add(this.memoEditUpdateInfo);
            this.Controls.Add(this.checkEditAutoCheckUpdates);
            this.Controls.Add(this.simpleButtonClose);
            this.Name = "UpdateUnnecessarilyForm";
            this.ShowIcon = false;
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAutoCheckUpdates.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditUpdateInfo.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        public UpdateUnnecessarilyForm()
        {
            InitializeComponent();

            // Set after InitializeComponent, so it overrides any border that the resources
            // applied.
            memoEditUpdateInfo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        }

        public static void ShowInfo(UpdateInfo updateInfo)
        {
            UpdateUnnecessarilyForm form = new UpdateUnnecessarilyForm();
            form.UpdateInfo = updateInfo;
            form.Execute();
        }
        
        public UpdateInfo UpdateInfo
        {
            get { return updateInfo; }
            set { updateInfo = value; }
        }

        protected override void LoadControls()
        {
            memoEditUpdateInfo.Text = string.Format(ZENTALIO.Properties.Resources.UpdateInfo_NoUpdatesFmt, UpdateInfo.CurrentVersion);
            checkEditAutoCheckUpdates.Checked = Engine.Application.Settings.AutoCheckUpdates;
        }

        protected override void OnClosed(System.EventArgs e)
        {
            // Runs on every close, whether from the Close button, from Escape through CancelButton
            // or from the window frame, so the checkbox state is always saved.
            Engine.Application.Settings.AutoCheckUpdates = checkEditAutoCheckUpdates.Checked;

            base.OnClosed(e);
        }

        private void simpleButtonClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
    }
}
