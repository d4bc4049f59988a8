namespace ZENTALIO.Views
{
    partial class GoToQSOForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GoToQSOForm));
            this.simpleButtonGoTo = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlNumber = new DevExpress.XtraEditors.LabelControl();
            this.spinEditNumber = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditNumber.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButtonGoTo
            // 
            resources.ApplyResources(this.simpleButtonGoTo, "simpleButtonGoTo");
            this.simpleButtonGoTo.Name = "simpleButtonGoTo";
            this.simpleButtonGoTo.Click += new System.EventHandler(this.simpleButtonGoTo_Click);
            // 
            // labelControlNumber
            // 
            resources.ApplyResources(this.labelControlNumber, "labelControlNumber");
            this.labelControlNumber.Name = "labelControlNumber";
            // 
            // spinEditNumber
            // 
            resources.ApplyResources(this.spinEditNumber, "spinEditNumber");
            this.spinEditNumber.Name = "spinEditNumber";
            this.spinEditNumber.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEditNumber.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEditNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditNumber.Properties.IsFloatValue = false;
            this.spinEditNumber.Properties.Mask.EditMask = resources.GetString("spinEditNumber.Properties.Mask.EditMask");
            this.spinEditNumber.Properties.MaxValue = new decimal(new int[] {
                9999,
                0,
                0,
                0});
            // 
            // GoToQSOForm
            // 
            this.AcceptButton = this.simpleButtonGoTo;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.spinEditNumber);
            this.Controls.Add(this.simpleButtonGoTo);
            this.Controls.Add(this.labelControlNumber);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GoToQSOForm";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GoToQSOForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.spinEditNumber.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.SimpleButton simpleButtonGoTo;
        private DevExpress.XtraEditors.LabelControl labelControlNumber;
        private DevExpress.XtraEditors.SpinEdit spinEditNumber;
    }
}
