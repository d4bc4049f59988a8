namespace ZENTALIO.Forms.NewProjectWizard
{
  partial class TimeDiffSetupItemFrame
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

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeDiffSetupItemFrame));
      this.labelControlTimeDiff = new DevExpress.XtraEditors.LabelControl();
      this.spinEditTimeDiff = new DevExpress.XtraEditors.SpinEdit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditTimeDiff.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // labelControlTimeDiff
      // 
      resources.ApplyResources(this.labelControlTimeDiff, "labelControlTimeDiff");
      this.labelControlTimeDiff.Name = "labelControlTimeDiff";
      // 
      // spinEditTimeDiff
      // 
      resources.ApplyResources(this.spinEditTimeDiff, "spinEditTimeDiff");
      this.spinEditTimeDiff.Name = "spinEditTimeDiff";
      this.spinEditTimeDiff.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.spinEditTimeDiff.Properties.IsFloatValue = false;
      this.spinEditTimeDiff.Properties.Mask.EditMask = resources.GetString("spinEdit1.Properties.Mask.EditMask");
      this.spinEditTimeDiff.Properties.SpinStyle = DevExpress.XtraEditors.Controls.SpinStyles.Vertical;
      // 
      // TimeDiffSetupItemFrame
      // 
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.spinEditTimeDiff);
      this.Controls.Add(this.labelControlTimeDiff);
      this.Name = "TimeDiffSetupItemFrame";
      ((System.ComponentModel.ISupportInitialize)(this.spinEditTimeDiff.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private DevExpress.XtraEditors.LabelControl labelControlTimeDiff;
    private DevExpress.XtraEditors.SpinEdit spinEditTimeDiff;
  }
}
