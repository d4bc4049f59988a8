namespace ZENTALIO.Wizards
{
    using System.Windows.Forms;

    /// <summary>
    /// Wizard frame class.
    /// </summary>
    public partial class WizardFrame : UserControl, IWizardFrame
    {
        #region Members

        /// <summary>
        /// Scene storage.
        /// </summary>
        private IWizardScene scene;

        #endregion

        #region Class constructor

        /// <summary>
        /// Initializes a new instance of the WizardFrame class.
        /// </summary>
        public WizardFrame()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets scene value.
        /// </summary>
        public IWizardScene Scene
        {
            get { return this.scene; }
            set { this.scene = value; }
        }

        /// <summary>
        /// Gets object instance.
        /// </summary>
        protected object ObjectInstance
        {
            // Requires Scene and its Scenario to be set; otherwise this throws
            // NullReferenceException.
            get { return this.scene.Scenario.ObjectInstance; }
        }

        #endregion

        /// <summary>
        /// Setups parent.
        /// </summary>
        /// <param name="parent">The parent form.</param>
        public virtual void SetParent(Control parent)
        {
            this.Parent = parent;
            // Fill is applied after reparenting so the frame takes the whole client area of the
            // new parent.
            this.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Sets control visibility.
        /// </summary>
        /// <param name="value">Visibility value.</param>
        public void SetVisible(bool value)
        {
            this.Visible = value;
        }

        /// <summary>
        /// Ensures focus has been set.
        /// </summary>
        void IWizardFrame.Focus()
        {
            // Implemented explicitly because the interface member returns void, while
            // Control.Focus returns bool; this calls Control.Focus.
            this.Focus();
        }

        /// <summary>
        /// Loads control.
        /// </summary>
        public virtual void LoadControls()
        {
        }

        /// <summary>
        /// Ensures controll values are valid.
        /// </summary>
        /// <returns>Returns true.</returns>
        public virtual bool ValidateControls()
        {
            // The base always accepts; derived pages run their own checks first and return this
            // only when those pass.
            return true;
        }

        /// <summary>
        /// Applies changes to control.
        /// </summary>
        public virtual void ApplyControls()
        {
        }
    }
}
