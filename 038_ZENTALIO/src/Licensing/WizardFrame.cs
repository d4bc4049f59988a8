namespace ZENTALIO.Licensing
{
    using ZENTALIO.Wizards;

    /// <summary>
    /// Wizard frame class.
    /// </summary>
    public class WizardFrame : ZENTALIO.Wizards.WizardFrame
    {
        #region Members

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Class constructor

        /// <summary>
        /// Initializes a new instance of the WizardFrame class.
        /// </summary>
        public WizardFrame()
        {
            // Derived licensing pages reach shared state through Box, which casts the scenario
            // object to LicensingBox; any other type throws InvalidCastException.
            this.InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets box.
        /// </summary>
        protected LicensingBox Box { get { return (LicensingBox)this.ObjectInstance; } }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // This components field belongs to this class only; the base class disposes its own
            // field separately.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes component.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
