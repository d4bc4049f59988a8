namespace ZENTALIO.Forms.NewProjectWizard {
    public class ApproveMissingSetupItemFrame : ZENTALIO.Forms.NewProjectWizard.NewProjectWizardFrame {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.CheckEdit checkEditNotAllowed;
        private DevExpress.XtraEditors.CheckEdit checkEditApprove;
        private DevExpress.XtraEditors.SpinEdit spinEditRefCount;
        private DevExpress.XtraEditors.LabelControl labelControlRefCount;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants
        private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(ZENTALIO.Forms.NewProjectWizard.ApproveMissingSetupItemFrame));
            this.checkEditNotAllowed = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditApprove = new DevExpress.XtraEditors.CheckEdit();
            this.spinEditRefCount = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlRefCount = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditNotAllowed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditApprove.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRefCount.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // checkEditNotAllowed
            // 
            manager.ApplyResources(this.checkEditNotAllowed, "checkEditNotAllowed");
            this.checkEditNotAllowed.BackgroundImage = null;
            this.checkEditNotAllowed.Name = "checkEditNotAllowed";
            this.checkEditNotAllowed.Properties.AccessibleDescription = null;
            this.checkEditNotAllowed.Properties.AccessibleName = null;
            this.checkEditNotAllowed.Properties.AutoHeight = ((bool)(manager.GetObject("checkEditNotAllowed.Properties.AutoHeight")));
            this.checkEditNotAllowed.Properties.Caption = manager.GetString("checkEditNotAllowed.Properties.Caption");
            this.checkEditNotAllowed.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEditNotAllowed.Properties.RadioGroupIndex = 1;
            this.checkEditNotAllowed.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
            // 
            // checkEditApprove
            // 
            manager.ApplyResources(this.checkEditApprove, "checkEditApprove");
            this.checkEditApprove.BackgroundImage = null;
            this.checkEditApprove.Name = "checkEditApprove";
            this.checkEditApprove.Properties.AccessibleDescription = null;
            this.checkEditApprove.Properties.AccessibleName = null;
            this.checkEditApprove.Properties.AutoHeight = ((bool)(manager.GetObject("checkEditApprove.Properties.AutoHeight")));
            this.checkEditApprove.Properties.Caption = manager.GetString("checkEditApprove.Properties.Caption");
            this.checkEditApprove.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEditApprove.Properties.RadioGroupIndex = 1;
            this.checkEditApprove.TabStop = false;
            this.checkEditApprove.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
            // 
            // spinEditRefCount
            // 
            manager.ApplyResources(this.spinEditRefCount, "spinEditRefCount");
            this.spinEditRefCount.BackgroundImage = null;
            this.spinEditRefCount.Name = "spinEditRefCount";
            this.spinEditRefCount.Properties.AccessibleDescription = null;
            this.spinEditRefCount.Properties.AccessibleName = null;
            this.spinEditRefCount.Properties.AutoHeight = ((bool)(manager.GetObject("spinEditRefCount.Properties.AutoHeight")));
            this.spinEditRefCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditRefCount.Properties.IsFloatValue = false;
            this.spinEditRefCount.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(manager.GetObject("spinEditRefCount.Properties.Mask.AutoComplete")));
            this.spinEditRefCount.Properties.Mask.BeepOnError = ((bool)(manager.GetObject("spinEditRefCount.Properties.Mask.BeepOnError")));
            this.spinEditRefCount.Properties.Mask.EditMask = manager.GetString("spinEditRefCount.Properties.Mask.EditMask");
            this.spinEditRefCount.Properties.Mask.IgnoreMaskBlank = ((bool)(manager.GetObject("spinEditRefCount.Properties.Mask.IgnoreMaskBlank")));
            this.spinEditRefCount.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(manager.GetObject("spinEditRefCount.Properties.Mask.MaskType")));
            this.spinEditRefCount.Properties.Mask.PlaceHolder = ((char)(manager.GetObject("spinEditRefCount.Properties.Mask.PlaceHolder")));
            this.spinEditRefCount.Properties.Mask.SaveLiteral = ((bool)(manager.GetObject("spinEditRefCount.Properties.Mask.SaveLiteral")));
            this.spinEditRefCount.Properties.Mask.ShowPlaceHolders = ((bool)(manager.GetObject("spinEditRefCount.Properties.Mask.ShowPlaceHolders")));
            this.spinEditRefCount.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(manager.GetObject("spinEditRefCount.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEditRefCount.Properties.SpinStyle = DevExpress.XtraEditors.Controls.SpinStyles.Horizontal;
            // 
            // labelControlRefCount
            // 
            this.labelControlRefCount.AccessibleDescription = null;
            this.labelControlRefCount.AccessibleName = null;
            manager.ApplyResources(this.labelControlRefCount, "labelControlRefCount");
            this.labelControlRefCount.Name = "labelControlRefCount";
            // 
            // ApproveMissingSetupItemFrame
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            manager.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.labelControlRefCount);
            this.Controls.Add(this.spinEditRefCount);
            this.Controls.Add(this.checkEditApprove);
            this.Controls.Add(this.checkEditNotAllowed);
            this.Font = null;
            this.Name = "ApproveMissingSetupItemFrame";
            ((System.ComponentModel.ISupportInitialize)(this.checkEditNotAllowed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditApprove.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRefCount.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public ApproveMissingSetupItemFrame()
        {
            InitializeComponent();
        }

        public override void LoadControls()
        {
            base.LoadControls();
            this.spinEditRefCount.Value = Descriptor.RefCount;
            this.checkEditApprove.Checked = Descriptor.ApproveMissing;
            UpdateControls();
        }
        public override void ApplyControls()
        {
            base.ApplyControls();
            Descriptor.ApproveMissing = checkEditApprove.Checked;
            Descriptor.RefCount = (int)spinEditRefCount.Value;
        }
        private void checkEdit_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateControls();
        }
        private void UpdateControls()
        {
            spinEditRefCount.Enabled = checkEditApprove.Checked;
        }
    }
}
