namespace ZENTALIO.Licensing
{
    using System;
    using System.Windows.Forms;
    using ZENTALIO.Classes;
    using ZENTALIO.Forms;
    using ZENTALIO.Licenses;

    /// <summary>
    /// EnterLicenseFrame implementation.
    /// </summary>
    public partial class EnterLicenseFrame : WizardFrame
    {
        #region Class constructor

        /// <summary>
        /// Initializes a new instance of the EnterLicenseFrame class.
        /// </summary>
        public EnterLicenseFrame()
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

            this.memoEditLicense.Text = this.Box.LicenseValue;

            LicenseFactory.GetLicense(this.Box.LicenseValue);
        }

        /// <summary>
        /// Applies controls.
        /// </summary>
        public override void ApplyControls()
        {
            base.ApplyControls();

            // The stored text is trimmed; License becomes null when the parsed result is not an
            // ApplicationLicense.
            this.Box.LicenseValue = this.memoEditLicense.Text.Trim();
            this.Box.License = LicenseFactory.GetLicense(this.Box.LicenseValue) as ApplicationLicense;

            // Box is updated before the engine receives the same text.
            LicenseEngine.SetApplicationLicense(this.Box.LicenseValue);
        }

        /// <summary>
        /// Checks that cotrols contain valid values.
        /// </summary>
        /// <returns>Returns true if valid.</returns>
        public override bool ValidateControls()
        {
            // Text made only of spaces passes here but is stored empty after trimming in
            // ApplyControls.
            if (string.IsNullOrEmpty(this.memoEditLicense.Text))
            {
                Dialog.WarningDlg(Properties.Resources.EnterLicenseFrame_Msg_LicenseRequired);
                this.memoEditLicense.Focus();
                return false;
            }

            return base.ValidateControls();
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Paste label click event handler.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void linkLabelPaste_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Selecting all first makes the clipboard text replace the whole memo rather than
            // being inserted at the caret.
            this.memoEditLicense.SelectAll();
            this.memoEditLicense.Paste();
        }

        /// <summary>
        /// Load from file label click event handler.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void linkLabelLoadFromFile_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Title = Properties.Resources.EnterLicenseFrame_OpenDlg_Title;
            dialog.Filter = Properties.Resources.EnterLicenseFrame_OpenDlg_Filter;

            // Cancelling the dialog leaves the memo unchanged.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                System.IO.FileStream fileStream = new System.IO.FileStream(dialog.FileName, 
                    System.IO.FileMode.Open, System.IO.FileAccess.Read);
                // Closing the reader also closes the underlying file stream.
                System.IO.StreamReader reader = new System.IO.StreamReader(fileStream);

                try
                {
                    // The whole file replaces the memo text; trimming happens only in
                    // ApplyControls.
                    this.memoEditLicense.Text = reader.ReadToEnd();
                }
                finally
                {
                    reader.Close();
                }
            }
        }
        #endregion
    }
}
