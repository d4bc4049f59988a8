namespace ZENTALIO.Licensing
{
    partial class EnterLicenseFrame
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.LinkLabel linkLabelLoadFromFile;
        private System.Windows.Forms.LinkLabel linkLabelPaste;
        private DevExpress.XtraEditors.MemoEdit memoEditLicense;
        private DevExpress.XtraEditors.LabelControl labelControlLicense;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EnterLicenseFrame));
            this.linkLabelLoadFromFile = new System.Windows.Forms.LinkLabel();
            this.linkLabelPaste = new System.Windows.Forms.LinkLabel();
            this.memoEditLicense = new DevExpress.XtraEditors.MemoEdit();
            this.labelControlLicense = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditLicense.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // linkLabelLoadFromFile
            // 
            resources.ApplyResources(this.linkLabelLoadFromFile, "linkLabelLoadFromFile");
            this.linkLabelLoadFromFile.Name = "linkLabelLoadFromFile";
            this.linkLabelLoadFromFile.TabStop = true;
            this.linkLabelLoadFromFile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelLoadFromFile_LinkClicked);
            // 
            // linkLabelPaste
            // 
            resources.ApplyResources(this.linkLabelPaste, "linkLabelPaste");
            this.linkLabelPaste.Name = "linkLabelPaste";
            this.linkLabelPaste.TabStop = true;
            this.linkLabelPaste.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelPaste_LinkClicked);
            // 
            // memoEditLicense
            // 
            resources.ApplyResources(this.memoEditLicense, "memoEditLicense");
            this.memoEditLicense.Name = "memoEditLicense";
            // 
            // labelControlLicense
            // 
            resources.ApplyResources(this.labelControlLicense, "labelControlLicense");
            this.labelControlLicense.Name = "labelControlLicense";
            // 
            // EnterLicenseFrame
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.linkLabelLoadFromFile);
            this.Controls.Add(this.linkLabelPaste);
            this.Controls.Add(this.memoEditLicense);
            this.Controls.Add(this.labelControlLicense);
            this.Name = "EnterLicenseFrame";
            ((System.ComponentModel.ISupportInitialize)(this.memoEditLicense.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
