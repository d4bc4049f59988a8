namespace ZENTALIO.TournamentTree {
    public class ClearMembersForm : ZENTALIO.Forms.BaseDialogForm {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.CheckEdit checkEditMembersOnly;
        private DevExpress.XtraEditors.CheckEdit checkEditWholeNode;
        private DevExpress.XtraEditors.LabelControl labelControlMembersOnly;
        private DevExpress.XtraEditors.LabelControl labelControlWholeNode;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Code généré par le Concepteur de composants

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZENTALIO.TournamentTree.ClearMembersForm));
            this.checkEditMembersOnly = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditWholeNode = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlMembersOnly = new DevExpress.XtraEditors.LabelControl();
            this.labelControlWholeNode = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMembersOnly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditWholeNode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // checkEditMembersOnly
            // 
            resources.ApplyResources(this.checkEditMembersOnly, "checkEditMembersOnly");
            this.checkEditMembersOnly.Name = "checkEditMembersOnly";
            this.checkEditMembersOnly.Properties.Caption = resources.GetString("checkEditMembersOnly.Properties.Caption");
            this.checkEditMembersOnly.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEditMembersOnly.Properties.RadioGroupIndex = 1;           
            // 
            // checkEditWholeNode
            // 
            resources.ApplyResources(this.checkEditWholeNode, "checkEditWholeNode");
            this.checkEditWholeNode.Name = "checkEditWholeNode";
            this.checkEditWholeNode.Properties.Caption = resources.GetString("checkEditWholeNode.Properties.Caption");
            this.checkEditWholeNode.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEditWholeNode.Properties.RadioGroupIndex = 1;
            this.checkEditWholeNode.TabStop = false;            
            // 
            // labelControlMembersOnly
            // 
            resources.ApplyResources(this.labelControlMembersOnly, "labelControlMembersOnly");
            this.labelControlMembersOnly.Appearance.Options.UseTextOptions = true;
            this.labelControlMembersOnly.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControlMembersOnly.Name = "labelControlMembersOnly";            
            // 
            // labelControlWholeNode
            // 
            resources.ApplyResources(this.labelControlWholeNode, "labelControlWholeNode");
            this.labelControlWholeNode.Appearance.Options.UseTextOptions = true;
            this.labelControlWholeNode.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControlWholeNode.Name = "labelControlWholeNode";            
            // 
            // simpleButtonOk
            // 
            resources.ApplyResources(this.simpleButtonOk, "simpleButtonOk");
            this.simpleButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButtonOk.Name = "simpleButtonOk";            
            // 
            // simpleButtonCancel
            // 
            resources.ApplyResources(this.simpleButtonCancel, "simpleButtonCancel");
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Name = "simpleButtonCancel";            
            // 
            // ClearMembersForm
            // 
            this.AcceptButton = simpleButtonOk;
            resources.ApplyResources(this, "$this");            
            this.CancelButton = simpleButtonCancel;
            this.Controls.Add(simpleButtonCancel);
            this.Controls.Add(simpleButtonOk);
            this.Controls.Add(labelControlWholeNode);
            this.Controls.Add(labelControlMembersOnly);
            this.Controls.Add(checkEditWholeNode);
            this.Controls.Add(checkEditMembersOnly);
            this.Name = "ClearMembersForm";
            this.ShowIcon = false;

            ((System.ComponentModel.ISupportInitialize)(this.checkEditMembersOnly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditWholeNode.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion


        public ClearMembersForm() {
            InitializeComponent();
        }
        
        public DeleteNodeModeEnum Mode {
            get {
                return checkEditMembersOnly.Checked 
                    ? DeleteNodeModeEnum.MembersOnly 
                    : DeleteNodeModeEnum.WholeNode;
            }
            set {
                checkEditMembersOnly.Checked = value == DeleteNodeModeEnum.MembersOnly;
                checkEditWholeNode.Checked = value == DeleteNodeModeEnum.WholeNode;
            }
        }
    }
}
