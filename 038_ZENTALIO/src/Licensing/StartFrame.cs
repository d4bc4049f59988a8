/*
 * A licensing wizard step that offers two radio options: request a license or enter one. Both
 * check edits share RadioGroupIndex 1, so checking one clears the other. LoadControls copies the
 * base frame's Box.Mode onto the radios, and ApplyControls writes the chosen mode back.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZENTALIO.Licensing
{
    public class StartFrame : WizardFrame{
		private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.CheckEdit checkEditLicenseRequest;
        private DevExpress.XtraEditors.CheckEdit checkEditEnterLicense;
		private DevExpress.XtraEditors.LabelControl labelControlDescription;

		protected override void Dispose(bool disposing){
            if (disposing && (components != null)){
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		private void InitializeComponent(){
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartFrame));
			this.checkEditLicenseRequest = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditEnterLicense = new DevExpress.XtraEditors.CheckEdit();
			this.labelControlDescription = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.checkEditLicenseRequest.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditEnterLicense.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// checkEditLicenseRequest
			// 
			resources.ApplyResources(this.checkEditLicenseRequest, "checkEditLicenseRequest");
			this.checkEditLicenseRequest.BackgroundImage = null;
			this.checkEditLicenseRequest.Name = "checkEditLicenseRequest";
			this.checkEditLicenseRequest.Properties.AccessibleDescription = null;
			this.checkEditLicenseRequest.Properties.AccessibleName = null;
			this.checkEditLicenseRequest.Properties.AutoHeight = ((bool)(resources.GetObject("checkEditLicenseRequest.Properties.AutoHeight")));
			this.checkEditLicenseRequest.Properties.Caption = resources.GetString("checkEditLicenseRequest.Properties.Caption");
			this.checkEditLicenseRequest.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.checkEditLicenseRequest.Properties.RadioGroupIndex = 1;
			// 
			// checkEditEnterLicense
			// 
			resources.ApplyResources(this.checkEditEnterLicense, "checkEditEnterLicense");
			this.checkEditEnterLicense.BackgroundImage = null;
			this.checkEditEnterLicense.Name = "checkEditEnterLicense";
			this.checkEditEnterLicense.Properties.AccessibleDescription = null;
			this.checkEditEnterLicense.Properties.AccessibleName = null;
			this.checkEditEnterLicense.Properties.AutoHeight = ((bool)(resources.GetObject("checkEditEnterLicense.Properties.AutoHeight")));
			this.checkEditEnterLicense.Properties.Caption = resources.GetString("checkEditEnterLicense.Properties.Caption");
			this.checkEditEnterLicense.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.checkEditEnterLicense.Properties.RadioGroupIndex = 1;
			this.checkEditEnterLicense.TabStop = false;
			// 
			// labelControlDescription
			// 
			this.labelControlDescription.AccessibleDescription = null;
			this.labelControlDescription.AccessibleName = null;
			resources.ApplyResources(this.labelControlDescription, "labelControlDescription");
			this.labelControlDescription.Name = "labelControlDescription";
			// 
			// StartFrame
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.labelControlDescription);
			this.Controls.Add(this.checkEditEnterLicense);
			this.Controls.Add(this.checkEditLicenseRequest);
			this.Font = null;
			this.Name = "StartFrame";
			((System.ComponentModel.ISupportInitialize)(this.checkEditLicenseRequest.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditEnterLicense.Properties)).EndInit();
			this.ResumeLayout(false);

		}

		public StartFrame(){
            InitializeComponent();
		}

        /// <summary>
        /// The getter reports LicenseRequest only when its radio is checked. Any other state,
        /// including neither radio checked, reads as EnterLicense.
        /// </summary>
        public LicensingMode Mode {
            get {
                if(checkEditLicenseRequest.Checked){
                    return LicensingMode.LicenseRequest;
                }
                else {
                    return LicensingMode.EnterLicense;
                }
            }
            // A value equal to neither enum member unchecks both radios, which the getter then
            // reports as EnterLicense.
            set {
                checkEditLicenseRequest.Checked = (value == LicensingMode.LicenseRequest);
                checkEditEnterLicense.Checked = (value == LicensingMode.EnterLicense);
            }
        }

        public override void LoadControls() {
            base.LoadControls();
            Mode = Box.Mode;
        }

        public override void ApplyControls(){
            base.ApplyControls();
            Box.Mode = Mode;
        }

	}
}
