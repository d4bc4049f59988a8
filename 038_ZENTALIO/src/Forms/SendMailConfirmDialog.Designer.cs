namespace ZENTALIO.Forms
{
    partial class SendMailConfirmDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SendMailConfirmDialog));
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageMailParams = new DevExpress.XtraTab.XtraTabPage();
            this.textEditFrom = new DevExpress.XtraEditors.TextEdit();
            this.labelFrom = new DevExpress.XtraEditors.LabelControl();
            this.labelBodyText = new DevExpress.XtraEditors.LabelControl();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.textEditSubject = new DevExpress.XtraEditors.TextEdit();
            this.labelSubject = new DevExpress.XtraEditors.LabelControl();
            this.textEditMailTo = new DevExpress.XtraEditors.TextEdit();
            this.labelMailTo = new DevExpress.XtraEditors.LabelControl();
            this.memoBodyText = new DevExpress.XtraEditors.MemoEdit();
            this.tabPageSmtpParams = new DevExpress.XtraTab.XtraTabPage();
            this.textEditPassword = new DevExpress.XtraEditors.TextEdit();
            this.labelPassword = new DevExpress.XtraEditors.LabelControl();
            this.textEditUserName = new DevExpress.XtraEditors.TextEdit();
            this.labelUserName = new DevExpress.XtraEditors.LabelControl();
            this.checkEditEnableSsl = new DevExpress.XtraEditors.CheckEdit();
            this.textEditPort = new DevExpress.XtraEditors.TextEdit();
            this.labelPort = new DevExpress.XtraEditors.LabelControl();
            this.textEditHost = new DevExpress.XtraEditors.TextEdit();
            this.labelHost = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPageMailParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSubject.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMailTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoBodyText.Properties)).BeginInit();
            this.tabPageSmtpParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEnableSsl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditHost.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.AccessibleDescription = null;
            this.simpleButtonCancel.AccessibleName = null;
            resources.ApplyResources(this.simpleButtonCancel, "simpleButtonCancel");
            this.simpleButtonCancel.BackgroundImage = null;
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            // 
            // simpleButtonOk
            // 
            this.simpleButtonOk.AccessibleDescription = null;
            this.simpleButtonOk.AccessibleName = null;
            resources.ApplyResources(this.simpleButtonOk, "simpleButtonOk");
            this.simpleButtonOk.BackgroundImage = null;
            this.simpleButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButtonOk.Name = "simpleButtonOk";
            // 
            // tabControl
            // 
            this.tabControl.AccessibleDescription = null;
            this.tabControl.AccessibleName = null;
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.BackgroundImage = null;
            this.tabControl.Font = null;
            this.tabControl.Images = null;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.tabPageMailParams;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageMailParams,
            this.tabPageSmtpParams});
            // 
            // tabPageMailParams
            // 
            this.tabPageMailParams.AccessibleDescription = null;
            this.tabPageMailParams.AccessibleName = null;
            resources.ApplyResources(this.tabPageMailParams, "tabPageMailParams");
            this.tabPageMailParams.BackgroundImage = null;
            this.tabPageMailParams.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tabPageMailParams.Controls.Add(this.textEditFrom);
            this.tabPageMailParams.Controls.Add(this.labelFrom);
            this.tabPageMailParams.Controls.Add(this.labelBodyText);
            this.tabPageMailParams.Controls.Add(this.pictureBox);
            this.tabPageMailParams.Controls.Add(this.textEditSubject);
            this.tabPageMailParams.Controls.Add(this.labelSubject);
            this.tabPageMailParams.Controls.Add(this.textEditMailTo);
            this.tabPageMailParams.Controls.Add(this.labelMailTo);
            this.tabPageMailParams.Controls.Add(this.memoBodyText);
            this.tabPageMailParams.Font = null;
            this.tabPageMailParams.Name = "tabPageMailParams";
            // 
            // textEditFrom
            // 
            resources.ApplyResources(this.textEditFrom, "textEditFrom");
            this.textEditFrom.BackgroundImage = null;
            this.textEditFrom.EditValue = null;
            this.textEditFrom.Name = "textEditFrom";
            this.textEditFrom.Properties.AccessibleDescription = null;
            this.textEditFrom.Properties.AccessibleName = null;
            this.textEditFrom.Properties.AutoHeight = ((bool)(resources.GetObject("textEditFrom.Properties.AutoHeight")));
            this.textEditFrom.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEditFrom.Properties.Mask.AutoComplete")));
            this.textEditFrom.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEditFrom.Properties.Mask.BeepOnError")));
            this.textEditFrom.Properties.Mask.EditMask = resources.GetString("textEditFrom.Properties.Mask.EditMask");
            this.textEditFrom.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEditFrom.Properties.Mask.IgnoreMaskBlank")));
            this.textEditFrom.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditFrom.Properties.Mask.MaskType")));
            this.textEditFrom.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEditFrom.Properties.Mask.PlaceHolder")));
            this.textEditFrom.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEditFrom.Properties.Mask.SaveLiteral")));
            this.textEditFrom.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEditFrom.Properties.Mask.ShowPlaceHolders")));
            this.textEditFrom.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEditFrom.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEditFrom.Properties.NullValuePrompt = resources.GetString("textEditFrom.Properties.NullValuePrompt");
            this.textEditFrom.Properties.ReadOnly = true;
            // 
            // labelFrom
            // 
            this.labelFrom.AccessibleDescription = null;
            this.labelFrom.AccessibleName = null;
            resources.ApplyResources(this.labelFrom, "labelFrom");
            this.labelFrom.Appearance.Options.UseTextOptions = true;
            this.labelFrom.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelFrom.AutoEllipsis = true;
            this.labelFrom.Name = "labelFrom";
            // 
            // labelBodyText
            // 
            this.labelBodyText.AccessibleDescription = null;
            this.labelBodyText.AccessibleName = null;
            resources.ApplyResources(this.labelBodyText, "labelBodyText");
            this.labelBodyText.Appearance.Options.UseTextOptions = true;
            this.labelBodyText.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelBodyText.AutoEllipsis = true;
            this.labelBodyText.Name = "labelBodyText";
            // 
            // pictureBox
            // 
            this.pictureBox.AccessibleDescription = null;
            this.pictureBox.AccessibleName = null;
            this.defaultToolTipController.SetAllowHtmlText(this.pictureBox, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("pictureBox.AllowHtmlText"))));
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.BackgroundImage = null;
            this.pictureBox.Font = null;
            this.pictureBox.Image = global::ZENTALIO.Properties.Resources.mail_32;
            this.pictureBox.ImageLocation = null;
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            this.defaultToolTipController.SetTitle(this.pictureBox, resources.GetString("pictureBox.Title"));
            this.defaultToolTipController.SetToolTip(this.pictureBox, resources.GetString("pictureBox.ToolTip"));
            this.defaultToolTipController.SetToolTipIconType(this.pictureBox, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("pictureBox.ToolTipIconType"))));
            // 
            // textEditSubject
            // 
            resources.ApplyResources(this.textEditSubject, "textEditSubject");
            this.textEditSubject.BackgroundImage = null;
            this.textEditSubject.EditValue = null;
            this.textEditSubject.Name = "textEditSubject";
            this.textEditSubject.Properties.AccessibleDescription = null;
            this.textEditSubject.Properties.AccessibleName = null;
            this.textEditSubject.Properties.AutoHeight = ((bool)(resources.GetObject("textEditSubject.Properties.AutoHeight")));
            this.textEditSubject.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEditSubject.Properties.Mask.AutoComplete")));
            this.textEditSubject.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEditSubject.Properties.Mask.BeepOnError")));
            this.textEditSubject.Properties.Mask.EditMask = resources.GetString("textEditSubject.Properties.Mask.EditMask");
            this.textEditSubject.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEditSubject.Properties.Mask.IgnoreMaskBlank")));
            this.textEditSubject.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditSubject.Properties.Mask.MaskType")));
            this.textEditSubject.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEditSubject.Properties.Mask.PlaceHolder")));
            this.textEditSubject.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEditSubject.Properties.Mask.SaveLiteral")));
            this.textEditSubject.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEditSubject.Properties.Mask.ShowPlaceHolders")));
            this.textEditSubject.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEditSubject.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEditSubject.Properties.NullValuePrompt = resources.GetString("textEditSubject.Properties.NullValuePrompt");
            this.textEditSubject.Properties.ReadOnly = true;
            // 
            // labelSubject
            // 
            this.labelSubject.AccessibleDescription = null;
            this.labelSubject.AccessibleName = null;
            resources.ApplyResources(this.labelSubject, "labelSubject");
            this.labelSubject.Appearance.Options.UseTextOptions = true;
            this.labelSubject.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelSubject.AutoEllipsis = true;
            this.labelSubject.Name = "labelSubject";
            // 
            // textEditMailTo
            // 
            resources.ApplyResources(this.textEditMailTo, "textEditMailTo");
            this.textEditMailTo.BackgroundImage = null;
            this.textEditMailTo.EditValue = null;
            this.textEditMailTo.Name = "textEditMailTo";
            this.textEditMailTo.Properties.AccessibleDescription = null;
            this.textEditMailTo.Properties.AccessibleName = null;
            this.textEditMailTo.Properties.AutoHeight = ((bool)(resources.GetObject("textEditMailTo.Properties.AutoHeight")));
            this.textEditMailTo.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEditMailTo.Properties.Mask.AutoComplete")));
            this.textEditMailTo.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEditMailTo.Properties.Mask.BeepOnError")));
            this.textEditMailTo.Properties.Mask.EditMask = resources.GetString("textEditMailTo.Properties.Mask.EditMask");
            this.textEditMailTo.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEditMailTo.Properties.Mask.IgnoreMaskBlank")));
            this.textEditMailTo.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditMailTo.Properties.Mask.MaskType")));
            this.textEditMailTo.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEditMailTo.Properties.Mask.PlaceHolder")));
            this.textEditMailTo.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEditMailTo.Properties.Mask.SaveLiteral")));
            this.textEditMailTo.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEditMailTo.Properties.Mask.ShowPlaceHolders")));
            this.textEditMailTo.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEditMailTo.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEditMailTo.Properties.NullValuePrompt = resources.GetString("textEditMailTo.Properties.NullValuePrompt");
            this.textEditMailTo.Properties.ReadOnly = true;
            // 
            // labelMailTo
            // 
            this.labelMailTo.AccessibleDescription = null;
            this.labelMailTo.AccessibleName = null;
            resources.ApplyResources(this.labelMailTo, "labelMailTo");
            this.labelMailTo.Appearance.Options.UseTextOptions = true;
            this.labelMailTo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelMailTo.AutoEllipsis = true;
            this.labelMailTo.Name = "labelMailTo";
            // 
            // memoBodyText
            // 
            resources.ApplyResources(this.memoBodyText, "memoBodyText");
            this.memoBodyText.BackgroundImage = null;
            this.memoBodyText.EditValue = null;
            this.memoBodyText.Name = "memoBodyText";
            this.memoBodyText.Properties.AccessibleDescription = null;
            this.memoBodyText.Properties.AccessibleName = null;
            this.memoBodyText.Properties.NullValuePrompt = resources.GetString("memoBodyText.Properties.NullValuePrompt");
            this.memoBodyText.Properties.ReadOnly = true;
            this.memoBodyText.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.memoBodyText.Properties.WordWrap = false;
            this.memoBodyText.TabStop = false;
            // 
            // tabPageSmtpParams
            // 
            this.tabPageSmtpParams.AccessibleDescription = null;
            this.tabPageSmtpParams.AccessibleName = null;
            resources.ApplyResources(this.tabPageSmtpParams, "tabPageSmtpParams");
            this.tabPageSmtpParams.BackgroundImage = null;
            this.tabPageSmtpParams.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tabPageSmtpParams.Controls.Add(this.textEditPassword);
            this.tabPageSmtpParams.Controls.Add(this.labelPassword);
            this.tabPageSmtpParams.Controls.Add(this.textEditUserName);
            this.tabPageSmtpParams.Controls.Add(this.labelUserName);
            this.tabPageSmtpParams.Controls.Add(this.checkEditEnableSsl);
            this.tabPageSmtpParams.Controls.Add(this.textEditPort);
            this.tabPageSmtpParams.Controls.Add(this.labelPort);
            this.tabPageSmtpParams.Controls.Add(this.textEditHost);
            this.tabPageSmtpParams.Controls.Add(this.labelHost);
            this.tabPageSmtpParams.Font = null;
            this.tabPageSmtpParams.Name = "tabPageSmtpParams";
            // 
            // textEditPassword
            // 
            resources.ApplyResources(this.textEditPassword, "textEditPassword");
            this.textEditPassword.BackgroundImage = null;
            this.textEditPassword.Name = "textEditPassword";
            this.textEditPassword.Properties.AccessibleDescription = null;
            this.textEditPassword.Properties.AccessibleName = null;
            this.textEditPassword.Properties.AutoHeight = ((bool)(resources.GetObject("textEditPassword.Properties.AutoHeight")));
            this.textEditPassword.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEditPassword.Properties.Mask.AutoComplete")));
            this.textEditPassword.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEditPassword.Properties.Mask.BeepOnError")));
            this.textEditPassword.Properties.Mask.EditMask = resources.GetString("textEditPassword.Properties.Mask.EditMask");
            this.textEditPassword.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEditPassword.Properties.Mask.IgnoreMaskBlank")));
            this.textEditPassword.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditPassword.Properties.Mask.MaskType")));
            this.textEditPassword.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEditPassword.Properties.Mask.PlaceHolder")));
            this.textEditPassword.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEditPassword.Properties.Mask.SaveLiteral")));
            this.textEditPassword.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEditPassword.Properties.Mask.ShowPlaceHolders")));
            this.textEditPassword.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEditPassword.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEditPassword.Properties.NullValuePrompt = resources.GetString("textEditPassword.Properties.NullValuePrompt");
            this.textEditPassword.Properties.PasswordChar = '•';
            this.textEditPassword.Properties.ReadOnly = true;
            // 
            // labelPassword
            // 
            this.labelPassword.AccessibleDescription = null;
            this.labelPassword.AccessibleName = null;
            resources.ApplyResources(this.labelPassword, "labelPassword");
            this.labelPassword.Name = "labelPassword";
            // 
            // textEditUserName
            // 
            resources.ApplyResources(this.textEditUserName, "textEditUserName");
            this.textEditUserName.BackgroundImage = null;
            this.textEditUserName.EditValue = null;
            this.textEditUserName.Name = "textEditUserName";
            this.textEditUserName.Properties.AccessibleDescription = null;
            this.textEditUserName.Properties.AccessibleName = null;
            this.textEditUserName.Properties.AutoHeight = ((bool)(resources.GetObject("textEditUserName.Properties.AutoHeight")));
            this.textEditUserName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEditUserName.Properties.Mask.AutoComplete")));
            this.textEditUserName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEditUserName.Properties.Mask.BeepOnError")));
            this.textEditUserName.Properties.Mask.EditMask = resources.GetString("textEditUserName.Properties.Mask.EditMask");
            this.textEditUserName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEditUserName.Properties.Mask.IgnoreMaskBlank")));
            this.textEditUserName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditUserName.Properties.Mask.MaskType")));
            this.textEditUserName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEditUserName.Properties.Mask.PlaceHolder")));
            this.textEditUserName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEditUserName.Properties.Mask.SaveLiteral")));
            this.textEditUserName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEditUserName.Properties.Mask.ShowPlaceHolders")));
            this.textEditUserName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEditUserName.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEditUserName.Properties.NullValuePrompt = resources.GetString("textEditUserName.Properties.NullValuePrompt");
            this.textEditUserName.Properties.ReadOnly = true;
            // 
            // labelUserName
            // 
            this.labelUserName.AccessibleDescription = null;
            this.labelUserName.AccessibleName = null;
            resources.ApplyResources(this.labelUserName, "labelUserName");
            this.labelUserName.Name = "labelUserName";
            // 
            // checkEditEnableSsl
            // 
            resources.ApplyResources(this.checkEditEnableSsl, "checkEditEnableSsl");
            this.checkEditEnableSsl.BackgroundImage = null;
            this.checkEditEnableSsl.Name = "checkEditEnableSsl";
            this.checkEditEnableSsl.Properties.AccessibleDescription = null;
            this.checkEditEnableSsl.Properties.AccessibleName = null;
            this.checkEditEnableSsl.Properties.AutoHeight = ((bool)(resources.GetObject("checkEditEnableSsl.Properties.AutoHeight")));
            this.checkEditEnableSsl.Properties.Caption = resources.GetString("checkEditEnableSsl.Properties.Caption");
            this.checkEditEnableSsl.Properties.DisplayValueChecked = resources.GetString("checkEditEnableSsl.Properties.DisplayValueChecked");
            this.checkEditEnableSsl.Properties.DisplayValueGrayed = resources.GetString("checkEditEnableSsl.Properties.DisplayValueGrayed");
            this.checkEditEnableSsl.Properties.DisplayValueUnchecked = resources.GetString("checkEditEnableSsl.Properties.DisplayValueUnchecked");
            // 
            // textEditPort
            // 
            resources.ApplyResources(this.textEditPort, "textEditPort");
            this.textEditPort.BackgroundImage = null;
            this.textEditPort.EditValue = null;
            this.textEditPort.Name = "textEditPort";
            this.textEditPort.Properties.AccessibleDescription = null;
            this.textEditPort.Properties.AccessibleName = null;
            this.textEditPort.Properties.AutoHeight = ((bool)(resources.GetObject("textEditPort.Properties.AutoHeight")));
            this.textEditPort.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEditPort.Properties.Mask.AutoComplete")));
            this.textEditPort.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEditPort.Properties.Mask.BeepOnError")));
            this.textEditPort.Properties.Mask.EditMask = resources.GetString("textEditPort.Properties.Mask.EditMask");
            this.textEditPort.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEditPort.Properties.Mask.IgnoreMaskBlank")));
            this.textEditPort.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditPort.Properties.Mask.MaskType")));
            this.textEditPort.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEditPort.Properties.Mask.PlaceHolder")));
            this.textEditPort.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEditPort.Properties.Mask.SaveLiteral")));
            this.textEditPort.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEditPort.Properties.Mask.ShowPlaceHolders")));
            this.textEditPort.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEditPort.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEditPort.Properties.NullValuePrompt = resources.GetString("textEditPort.Properties.NullValuePrompt");
            this.textEditPort.Properties.ReadOnly = true;
            // 
            // labelPort
            // 
            this.labelPort.AccessibleDescription = null;
            this.labelPort.AccessibleName = null;
            resources.ApplyResources(this.labelPort, "labelPort");
            this.labelPort.Name = "labelPort";
            // 
            // textEditHost
            // 
            resources.ApplyResources(this.textEditHost, "textEditHost");
            this.textEditHost.BackgroundImage = null;
            this.textEditHost.EditValue = null;
            this.textEditHost.Name = "textEditHost";
            this.textEditHost.Properties.AccessibleDescription = null;
            this.textEditHost.Properties.AccessibleName = null;
            this.textEditHost.Properties.AutoHeight = ((bool)(resources.GetObject("textEditHost.Properties.AutoHeight")));
            this.textEditHost.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEditHost.Properties.Mask.AutoComplete")));
            this.textEditHost.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEditHost.Properties.Mask.BeepOnError")));
            this.textEditHost.Properties.Mask.EditMask = resources.GetString("textEditHost.Properties.Mask.EditMask");
            this.textEditHost.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEditHost.Properties.Mask.IgnoreMaskBlank")));
            this.textEditHost.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditHost.Properties.Mask.MaskType")));
            this.textEditHost.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEditHost.Properties.Mask.PlaceHolder")));
            this.textEditHost.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEditHost.Properties.Mask.SaveLiteral")));
            this.textEditHost.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEditHost.Properties.Mask.ShowPlaceHolders")));
            this.textEditHost.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEditHost.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEditHost.Properties.NullValuePrompt = resources.GetString("textEditHost.Properties.NullValuePrompt");
            this.textEditHost.Properties.ReadOnly = true;
            // 
            // labelHost
            // 
            this.labelHost.AccessibleDescription = null;
            this.labelHost.AccessibleName = null;
            resources.ApplyResources(this.labelHost, "labelHost");
            this.labelHost.Name = "labelHost";
            // 
            // SendMailConfirmDialog
            // 
            this.AcceptButton = this.simpleButtonOk;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.defaultToolTipController.SetAllowHtmlText(this, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("$this.AllowHtmlText"))));
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.simpleButtonCancel;
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOk);
            this.Icon = null;
            this.Name = "SendMailConfirmDialog";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.defaultToolTipController.SetTitle(this, resources.GetString("$this.Title"));
            this.defaultToolTipController.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.defaultToolTipController.SetToolTipIconType(this, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("$this.ToolTipIconType"))));
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPageMailParams.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSubject.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMailTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoBodyText.Properties)).EndInit();
            this.tabPageSmtpParams.ResumeLayout(false);
            this.tabPageSmtpParams.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEnableSsl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditHost.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
        protected DevExpress.XtraTab.XtraTabControl tabControl;
        protected DevExpress.XtraTab.XtraTabPage tabPageMailParams;
        private DevExpress.XtraTab.XtraTabPage tabPageSmtpParams;
        private DevExpress.XtraEditors.MemoEdit memoBodyText;
        private DevExpress.XtraEditors.TextEdit textEditSubject;
        private DevExpress.XtraEditors.LabelControl labelSubject;
        private DevExpress.XtraEditors.TextEdit textEditMailTo;
        private DevExpress.XtraEditors.LabelControl labelMailTo;
        private DevExpress.XtraEditors.TextEdit textEditPort;
        private DevExpress.XtraEditors.LabelControl labelPort;
        private DevExpress.XtraEditors.TextEdit textEditHost;
        private DevExpress.XtraEditors.LabelControl labelHost;
        private DevExpress.XtraEditors.CheckEdit checkEditEnableSsl;
        private DevExpress.XtraEditors.TextEdit textEditPassword;
        private DevExpress.XtraEditors.LabelControl labelPassword;
        private DevExpress.XtraEditors.TextEdit textEditUserName;
        private DevExpress.XtraEditors.LabelControl labelUserName;
        private System.Windows.Forms.PictureBox pictureBox;
        private DevExpress.XtraEditors.LabelControl labelBodyText;
        private DevExpress.XtraEditors.TextEdit textEditFrom;
        private DevExpress.XtraEditors.LabelControl labelFrom;
    }
}
