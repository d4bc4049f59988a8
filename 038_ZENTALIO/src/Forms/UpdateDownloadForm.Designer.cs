namespace ZENTALIO.Forms {
    partial class UpdateDownloadForm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateDownloadForm));
            this.labelControlFileName = new DevExpress.XtraEditors.LabelControl();
            this.buttonEditFileName = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControlUrl = new DevExpress.XtraEditors.LabelControl();
            this.textEditUrl = new DevExpress.XtraEditors.TextEdit();
            this.lblProgress = new DevExpress.XtraEditors.LabelControl();
            this.btnDownload = new DevExpress.XtraEditors.SimpleButton();
            this.btnStop = new DevExpress.XtraEditors.SimpleButton();
            this.progressBar = new DevExpress.XtraEditors.ProgressBarControl();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditFileName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlFileName
            // 
            resources.ApplyResources(this.labelControlFileName, "labelControlFileName");
            this.labelControlFileName.Name = "labelControlFileName";
            // 
            // buttonEditFileName
            // 
            resources.ApplyResources(this.buttonEditFileName, "buttonEditFileName");
            this.buttonEditFileName.Name = "buttonEditFileName";
            this.buttonEditFileName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditFileName.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditFileName_ButtonClick);
            // 
            // labelControlUrl
            // 
            resources.ApplyResources(this.labelControlUrl, "labelControlUrl");
            this.labelControlUrl.Name = "labelControlUrl";
            // 
            // textEditUrl
            // 
            resources.ApplyResources(this.textEditUrl, "textEditUrl");
            this.textEditUrl.Name = "textEditUrl";
            this.textEditUrl.Properties.ReadOnly = true;
            // 
            // lblProgress
            // 
            resources.ApplyResources(this.lblProgress, "lblProgress");
            this.lblProgress.Name = "lblProgress";
            // 
            // btnDownload
            // 
            resources.ApplyResources(this.btnDownload, "btnDownload");
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // btnStop
            // 
            resources.ApplyResources(this.btnStop, "btnStop");
            this.btnStop.Name = "btnStop";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Name = "progressBar";
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            // 
            // UpdateDownloadForm
            // 
            this.AcceptButton = this.btnDownload;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.labelControlFileName);
            this.Controls.Add(this.buttonEditFileName);
            this.Controls.Add(this.labelControlUrl);
            this.Controls.Add(this.textEditUrl);
            this.Name = "UpdateDownloadForm";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UpdateDownloadForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditFileName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelControlFileName;
        private DevExpress.XtraEditors.ButtonEdit buttonEditFileName;
        private DevExpress.XtraEditors.LabelControl labelControlUrl;
        private DevExpress.XtraEditors.TextEdit textEditUrl;
        private DevExpress.XtraEditors.LabelControl lblProgress;
        private DevExpress.XtraEditors.SimpleButton btnDownload;
        private DevExpress.XtraEditors.SimpleButton btnStop;
        private DevExpress.XtraEditors.ProgressBarControl progressBar;
        private DevExpress.XtraEditors.SimpleButton btnClose;
    }
}
