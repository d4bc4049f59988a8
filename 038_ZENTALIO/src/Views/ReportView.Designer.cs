namespace ZENTALIO.Views {
    partial class ReportView {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportView));
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.tabPagePreview = new DevExpress.XtraTab.XtraTabPage();
            this.htmlViewControl = new ZENTALIO.Views.HtmlViewControl();
            this.tabPageText = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageHtml = new DevExpress.XtraTab.XtraTabPage();
            this.textViewControl = new ZENTALIO.Views.TextViewControl();
            this.textHtmlViewControl = new ZENTALIO.Views.TextViewControl();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPagePreview.SuspendLayout();
            this.tabPageText.SuspendLayout();
            this.tabPageHtml.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.tabPagePreview;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPagePreview,
            this.tabPageText,
            this.tabPageHtml});
            this.tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControl_SelectedPageChanged);
            // 
            // tabPagePreview
            // 
            this.tabPagePreview.Controls.Add(this.htmlViewControl);
            this.tabPagePreview.Name = "tabPagePreview";
            resources.ApplyResources(this.tabPagePreview, "tabPagePreview");
            // 
            // htmlViewControl
            // 
            resources.ApplyResources(this.htmlViewControl, "htmlViewControl");
            this.htmlViewControl.Name = "htmlViewControl";
            // 
            // tabPageText
            // 
            this.tabPageText.Controls.Add(this.textViewControl);
            this.tabPageText.Name = "tabPageText";
            resources.ApplyResources(this.tabPageText, "tabPageText");
            // 
            // tabPageHtml
            // 
            this.tabPageHtml.Controls.Add(this.textHtmlViewControl);
            this.tabPageHtml.Name = "tabPageHtml";
            resources.ApplyResources(this.tabPageHtml, "tabPageHtml");
            // 
            // textViewControl
            // 
            resources.ApplyResources(this.textViewControl, "textViewControl");
            this.textViewControl.Modified = false;
            this.textViewControl.Name = "textViewControl";
            this.textViewControl.SaveDialogForced = false;
            this.textViewControl.UseInternalContextMenu = true;
            // 
            // textHtmlViewControl
            // 
            resources.ApplyResources(this.textHtmlViewControl, "textHtmlViewControl");
            this.textHtmlViewControl.Modified = false;
            this.textHtmlViewControl.Name = "textHtmlViewControl";
            this.textHtmlViewControl.SaveDialogForced = false;
            this.textHtmlViewControl.UseInternalContextMenu = true;
            // 
            // ReportView
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tabControl);
            this.Name = "ReportView";
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPagePreview.ResumeLayout(false);
            this.tabPageText.ResumeLayout(false);
            this.tabPageHtml.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl tabControl;
        private DevExpress.XtraTab.XtraTabPage tabPagePreview;
        private ZENTALIO.Views.HtmlViewControl htmlViewControl;
        private DevExpress.XtraTab.XtraTabPage tabPageText;
        private DevExpress.XtraTab.XtraTabPage tabPageHtml;
        private TextViewControl textViewControl;
        private TextViewControl textHtmlViewControl;
    }
}
