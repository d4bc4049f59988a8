namespace ZENTALIO.Licensing
{
  partial class CheckLicenseFrame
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
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckLicenseFrame));
      this.memoEditCheckLicense = new DevExpress.XtraEditors.MemoEdit();
      this.labelControlCheckLicense = new DevExpress.XtraEditors.LabelControl();
      ((System.ComponentModel.ISupportInitialize)(this.memoEditCheckLicense.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // memoEditCheckLicense
      // 
      resources.ApplyResources(this.memoEditCheckLicense, "memoEditCheckLicense");
      this.memoEditCheckLicense.BackgroundImage = null;
      this.memoEditCheckLicense.EditValue = null;
      this.memoEditCheckLicense.Name = "memoEditCheckLicense";
      this.memoEditCheckLicense.Properties.AccessibleDescription = null;
      this.memoEditCheckLicense.Properties.AccessibleName = null;
      this.memoEditCheckLicense.Properties.ReadOnly = true;
      this.memoEditCheckLicense.TabStop = false;
      // 
      // labelControlCheckLicense
      // 
      this.labelControlCheckLicense.AccessibleDescription = null;
      this.labelControlCheckLicense.AccessibleName = null;
      resources.ApplyResources(this.labelControlCheckLicense, "labelControlCheckLicense");
      this.labelControlCheckLicense.Name = "labelControlCheckLicense";
      // 
      // CheckLicenseFrame
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.BackgroundImage = null;
      this.Controls.Add(this.memoEditCheckLicense);
      this.Controls.Add(this.labelControlCheckLicense);
      this.Font = null;
      this.Name = "CheckLicenseFrame";
      ((System.ComponentModel.ISupportInitialize)(this.memoEditCheckLicense.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private DevExpress.XtraEditors.MemoEdit memoEditCheckLicense;
    private DevExpress.XtraEditors.LabelControl labelControlCheckLicense;
  }
}
