namespace ZENTALIO.Licensing
{
    partial class GetOwnerFrame
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.MemoEdit memoEditAddress;
        private DevExpress.XtraEditors.LabelControl labelControlPhone;
        private DevExpress.XtraEditors.TextEdit textEditPhone;
        private DevExpress.XtraEditors.LabelControl labelControlEMail;
        private DevExpress.XtraEditors.TextEdit textEditEMail;
        private DevExpress.XtraEditors.LabelControl labelControlAddress;
        private DevExpress.XtraEditors.LabelControl labelControlCallsign;
        private DevExpress.XtraEditors.TextEdit textEditCallsign;
        private DevExpress.XtraEditors.LabelControl labelControlLastName;
        private DevExpress.XtraEditors.TextEdit textEditLastName;
        private DevExpress.XtraEditors.LabelControl labelControlFirstName;
        private DevExpress.XtraEditors.TextEdit textEditFirstName;
        private DevExpress.XtraEditors.LabelControl labelControlNote;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GetOwnerFrame));
            this.memoEditAddress = new DevExpress.XtraEditors.MemoEdit();
            this.labelControlPhone = new DevExpress.XtraEditors.LabelControl();
            this.textEditPhone = new DevExpress.XtraEditors.TextEdit();
            this.labelControlEMail = new DevExpress.XtraEditors.LabelControl();
            this.textEditEMail = new DevExpress.XtraEditors.TextEdit();
            this.labelControlAddress = new DevExpress.XtraEditors.LabelControl();
            this.labelControlCallsign = new DevExpress.XtraEditors.LabelControl();
            this.textEditCallsign = new DevExpress.XtraEditors.TextEdit();
            this.labelControlLastName = new DevExpress.XtraEditors.LabelControl();
            this.textEditLastName = new DevExpress.XtraEditors.TextEdit();
            this.labelControlFirstName = new DevExpress.XtraEditors.LabelControl();
            this.textEditFirstName = new DevExpress.XtraEditors.TextEdit();
            this.labelControlNote = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEMail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCallsign.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLastName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFirstName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // memoEditAddress
            // 
            resources.ApplyResources(this.memoEditAddress, "memoEditAddress");
            this.memoEditAddress.EditValue = global::ZENTALIO.Properties.Resources.MainForm_ApplicationLicenseEmpty;
            this.memoEditAddress.Name = "memoEditAddress";
            // 
            // labelControlPhone
            // 
            resources.ApplyResources(this.labelControlPhone, "labelControlPhone");
            this.labelControlPhone.Name = "labelControlPhone";
            // 
            // textEditPhone
            // 
            resources.ApplyResources(this.textEditPhone, "textEditPhone");
            this.textEditPhone.EditValue = global::ZENTALIO.Properties.Resources.MainForm_ApplicationLicenseEmpty;
            this.textEditPhone.Name = "textEditPhone";
            // 
            // labelControlEMail
            // 
            resources.ApplyResources(this.labelControlEMail, "labelControlEMail");
            this.labelControlEMail.Name = "labelControlEMail";
            // 
            // textEditEMail
            // 
            this.textEditEMail.EditValue = global::ZENTALIO.Properties.Resources.MainForm_ApplicationLicenseEmpty;
            resources.ApplyResources(this.textEditEMail, "textEditEMail");
            this.textEditEMail.Name = "textEditEMail";
            // 
            // labelControlAddress
            // 
            resources.ApplyResources(this.labelControlAddress, "labelControlAddress");
            this.labelControlAddress.Name = "labelControlAddress";
            // 
            // labelControlCallsign
            // 
            resources.ApplyResources(this.labelControlCallsign, "labelControlCallsign");
            this.labelControlCallsign.Name = "labelControlCallsign";
            // 
            // textEditCallsign
            // 
            resources.ApplyResources(this.textEditCallsign, "textEditCallsign");
            this.textEditCallsign.EditValue = global::ZENTALIO.Properties.Resources.MainForm_ApplicationLicenseEmpty;
            this.textEditCallsign.Name = "textEditCallsign";
            // 
            // labelControlLastName
            // 
            resources.ApplyResources(this.labelControlLastName, "labelControlLastName");
            this.labelControlLastName.Name = "labelControlLastName";
            // 
            // textEditLastName
            // 
            resources.ApplyResources(this.textEditLastName, "textEditLastName");
            this.textEditLastName.EditValue = global::ZENTALIO.Properties.Resources.MainForm_ApplicationLicenseEmpty;
            this.textEditLastName.Name = "textEditLastName";
            // 
            // labelControlFirstName
            // 
            resources.ApplyResources(this.labelControlFirstName, "labelControlFirstName");
            this.labelControlFirstName.Name = "labelControlFirstName";
            // 
            // textEditFirstName
            // 
            this.textEditFirstName.EditValue = global::ZENTALIO.Properties.Resources.MainForm_ApplicationLicenseEmpty;
            resources.ApplyResources(this.textEditFirstName, "textEditFirstName");
            this.textEditFirstName.Name = "textEditFirstName";
            // 
            // labelControlNote
            // 
            resources.ApplyResources(this.labelControlNote, "labelControlNote");
            this.labelControlNote.Name = "labelControlNote";
            // 
            // GetOwnerFrame
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.labelControlNote);
            this.Controls.Add(this.memoEditAddress);
            this.Controls.Add(this.labelControlPhone);
            this.Controls.Add(this.textEditPhone);
            this.Controls.Add(this.labelControlEMail);
            this.Controls.Add(this.textEditEMail);
            this.Controls.Add(this.labelControlAddress);
            this.Controls.Add(this.labelControlCallsign);
            this.Controls.Add(this.textEditCallsign);
            this.Controls.Add(this.labelControlLastName);
            this.Controls.Add(this.textEditLastName);
            this.Controls.Add(this.labelControlFirstName);
            this.Controls.Add(this.textEditFirstName);
            this.Name = "GetOwnerFrame";
            ((System.ComponentModel.ISupportInitialize)(this.memoEditAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEMail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCallsign.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLastName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFirstName.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
