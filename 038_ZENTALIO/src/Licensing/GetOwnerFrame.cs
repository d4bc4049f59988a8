/*
 * Collects the owner details for a license request as a wizard page. LoadControls copies six
 * fields of Box.Request into the editors, ValidateControls requires first name, last name and
 * e-mail, and ApplyControls writes the trimmed values back and then builds Box.RequestValue from
 * them. Box is the wizard scenario's object instance, so Scene must be set before any of these
 * methods run.
 */
namespace ZENTALIO.Licensing
{
    using System;
    using System.Windows.Forms;
    using ZENTALIO.Forms;
    using ZENTALIO.Licenses;

    /// <summary>
    /// GetOwnerFrame implementation.
    /// </summary>
    public partial class GetOwnerFrame : WizardFrame
    {
        #region Class constructor

        /// <summary>
        /// Initializes a new instance of the GetOwnerFrame class.
        /// </summary>
        public GetOwnerFrame()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Loads controls.
        /// </summary>
        public override void LoadControls()
        {
            base.LoadControls();
            
            this.textEditFirstName.Text = this.Box.Request.FirstName;
            this.textEditLastName.Text = this.Box.Request.LastName;
            this.textEditCallsign.Text = this.Box.Request.Callsign;
            this.memoEditAddress.Text = this.Box.Request.Address;
            this.textEditEMail.Text = this.Box.Request.EMail;
            this.textEditPhone.Text = this.Box.Request.Phone;
        }

        /// <summary>
        /// Checks that cotrols contain valid values.
        /// </summary>
        /// <returns>Returns true if valid.</returns>
        public override bool ValidateControls()
        {
            // The checks run in form order and stop at the first empty field, so only one warning
            // shows at a time. Text of only spaces passes here but is stored as an empty string
            // after the trim in ApplyControls.
            if (string.IsNullOrEmpty(this.textEditFirstName.Text))
            {
                Dialog.WarningDlg(Properties.Resources.GetOwnerFrame_Msg_FirstNameRequired);
                this.textEditFirstName.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(this.textEditLastName.Text))
            {
                Dialog.WarningDlg(Properties.Resources.GetOwnerFrame_Msg_LastNameRequired);
                this.textEditLastName.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(this.textEditEMail.Text))
            {
                Dialog.WarningDlg(Properties.Resources.GetOwnerFrame_Msg_EMailRequired);
                this.textEditEMail.Focus();
                return false;
            }

            // Reached only when all three required fields are filled; the base check itself
            // returns true.
            return base.ValidateControls();
        }

        /// <summary>
        /// Applies controls.
        /// </summary>
        public override void ApplyControls()
        {
            base.ApplyControls();

            this.Box.Request.FirstName = this.textEditFirstName.Text.Trim();
            this.Box.Request.LastName = this.textEditLastName.Text.Trim();
            this.Box.Request.Callsign = this.textEditCallsign.Text.Trim();
            this.Box.Request.Address = this.memoEditAddress.Text.Trim();
            this.Box.Request.EMail = this.textEditEMail.Text.Trim();
            this.Box.Request.Phone = this.textEditPhone.Text.Trim();

            // The using block disposes the WaitCursor even if CreateRequest throws.
            using (new WaitCursor())
            {
                // Runs after the six assignments above, so the request value is built from the
                // trimmed text just entered.
                this.Box.RequestValue = LicenseFactory.CreateRequest(this.Box.Request);
            }
        }
        #endregion
    }
}
