namespace ZENTALIO.Wizards
{
    /// <summary>
    /// Wizard frame class.
    /// </summary>
    public partial class WizardFrame
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer code

        /// <summary>
        /// Initializes component.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // WizardPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "WizardPage";
            this.Size = new System.Drawing.Size(412, 266);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
