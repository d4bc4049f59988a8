namespace ZENTALIO.Forms.NewProjectWizard {
  partial class RoundsSetupItemFrame {
    private System.ComponentModel.IContainer components;

    protected override void Dispose( bool disposing ) {
      if ( disposing && ( components != null ) ) {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( RoundsSetupItemFrame ) );
      this.labelControlStarts = new DevExpress.XtraEditors.LabelControl();
      this.labelControlEnds = new DevExpress.XtraEditors.LabelControl();
      this.labelControlRoundDuration = new DevExpress.XtraEditors.LabelControl();
      this.dateEditStarts = new DevExpress.XtraEditors.DateEdit();
      this.timeEditStarts = new DevExpress.XtraEditors.TimeEdit();
      this.timeEditEnds = new DevExpress.XtraEditors.TimeEdit();
      this.dateEditEnds = new DevExpress.XtraEditors.DateEdit();
      this.spinEditRoundDuration = new DevExpress.XtraEditors.SpinEdit();
      this.checkEditNoMinitours = new DevExpress.XtraEditors.CheckEdit();
      this.checkEditMinitours = new DevExpress.XtraEditors.CheckEdit();
      this.labelControlDOWStarts = new DevExpress.XtraEditors.LabelControl();
      this.labelControlDOWEnds = new DevExpress.XtraEditors.LabelControl();
      this.labelControlRoundsCount = new DevExpress.XtraEditors.LabelControl();
      ( (System.ComponentModel.ISupportInitialize)( this.dateEditStarts.Properties.VistaTimeProperties ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.dateEditStarts.Properties ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.timeEditStarts.Properties ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.timeEditEnds.Properties ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.dateEditEnds.Properties.VistaTimeProperties ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.dateEditEnds.Properties ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.spinEditRoundDuration.Properties ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.checkEditNoMinitours.Properties ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.checkEditMinitours.Properties ) ).BeginInit();
      this.SuspendLayout();
      // 
      // labelControlStarts
      // 
      resources.ApplyResources( this.labelControlStarts, "labelControlStarts" );
      this.labelControlStarts.Name = "labelControlStarts";
      // 
      // labelControlEnds
      // 
      resources.ApplyResources( this.labelControlEnds, "labelControlEnds" );
      this.labelControlEnds.Name = "labelControlEnds";
      // 
      // labelControlRoundDuration
      // 
      resources.ApplyResources( this.labelControlRoundDuration, "labelControlRoundDuration" );
      this.labelControlRoundDuration.Name = "labelControlRoundDuration";
      // 
      // dateEditStarts
      // 
      this.dateEditStarts.EditValue = null;
      resources.ApplyResources( this.dateEditStarts, "dateEditStarts" );
      this.dateEditStarts.Name = "dateEditStarts";
      this.dateEditStarts.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEditStarts.Properties.Buttons"))))} );
      this.dateEditStarts.Properties.VistaTimeProperties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()} );
      this.dateEditStarts.EditValueChanged += new System.EventHandler( this.valueChanged );
      // 
      // timeEditStarts
      // 
      resources.ApplyResources( this.timeEditStarts, "timeEditStarts" );
      this.timeEditStarts.Name = "timeEditStarts";
      this.timeEditStarts.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()} );
      this.timeEditStarts.EditValueChanged += new System.EventHandler( this.valueChanged );
      // 
      // timeEditEnds
      // 
      resources.ApplyResources( this.timeEditEnds, "timeEditEnds" );
      this.timeEditEnds.Name = "timeEditEnds";
      this.timeEditEnds.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()} );
      this.timeEditEnds.EditValueChanged += new System.EventHandler( this.valueChanged );
      // 
      // dateEditEnds
      // 
      this.dateEditEnds.EditValue = null;
      resources.ApplyResources( this.dateEditEnds, "dateEditEnds" );
      this.dateEditEnds.Name = "dateEditEnds";
      this.dateEditEnds.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEditEnds.Properties.Buttons"))))} );
      this.dateEditEnds.Properties.VistaTimeProperties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()} );
      this.dateEditEnds.EditValueChanged += new System.EventHandler( this.valueChanged );
      // 
      // spinEditRoundDuration
      // 
      resources.ApplyResources( this.spinEditRoundDuration, "spinEditRoundDuration" );
      this.spinEditRoundDuration.Name = "spinEditRoundDuration";
      this.spinEditRoundDuration.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()} );
      this.spinEditRoundDuration.Properties.Increment = new decimal( new int[] {
            5,
            0,
            0,
            0} );
      this.spinEditRoundDuration.Properties.IsFloatValue = false;
      this.spinEditRoundDuration.Properties.Mask.EditMask = null;
      this.spinEditRoundDuration.Properties.SpinStyle = DevExpress.XtraEditors.Controls.SpinStyles.Vertical;
      this.spinEditRoundDuration.EditValueChanged += new System.EventHandler( this.valueChanged );
      // 
      // checkEditNoMinitours
      // 
      resources.ApplyResources( this.checkEditNoMinitours, "checkEditNoMinitours" );
      this.checkEditNoMinitours.Name = "checkEditNoMinitours";
      this.checkEditNoMinitours.Properties.Caption = resources.GetString( "checkEditNoMinitours.Properties.Caption" );
      this.checkEditNoMinitours.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
      this.checkEditNoMinitours.Properties.RadioGroupIndex = 1;
      this.checkEditNoMinitours.CheckedChanged += new System.EventHandler( this.valueChanged );
      // 
      // checkEditMinitours
      // 
      resources.ApplyResources( this.checkEditMinitours, "checkEditMinitours" );
      this.checkEditMinitours.Name = "checkEditMinitours";
      this.checkEditMinitours.Properties.Caption = resources.GetString( "checkEditMinitours.Properties.Caption" );
      this.checkEditMinitours.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
      this.checkEditMinitours.Properties.RadioGroupIndex = 1;
      this.checkEditMinitours.TabStop = false;
      this.checkEditMinitours.CheckedChanged += new System.EventHandler( this.valueChanged );
      // 
      // labelControlDOWStarts
      // 
      resources.ApplyResources( this.labelControlDOWStarts, "labelControlDOWStarts" );
      this.labelControlDOWStarts.Name = "labelControlDOWStarts";
      // 
      // labelControlDOWEnds
      // 
      resources.ApplyResources( this.labelControlDOWEnds, "labelControlDOWEnds" );
      this.labelControlDOWEnds.Name = "labelControlDOWEnds";
      // 
      // labelControlRoundsCount
      // 
      resources.ApplyResources( this.labelControlRoundsCount, "labelControlRoundsCount" );
      this.labelControlRoundsCount.Name = "labelControlRoundsCount";
      // 
      // RoundsSetupItemFrame
      // 
      resources.ApplyResources( this, "$this" );
      this.Controls.Add( this.labelControlRoundsCount );
      this.Controls.Add( this.labelControlDOWEnds );
      this.Controls.Add( this.labelControlDOWStarts );
      this.Controls.Add( this.checkEditMinitours );
      this.Controls.Add( this.checkEditNoMinitours );
      this.Controls.Add( this.spinEditRoundDuration );
      this.Controls.Add( this.timeEditEnds );
      this.Controls.Add( this.dateEditEnds );
      this.Controls.Add( this.timeEditStarts );
      this.Controls.Add( this.dateEditStarts );
      this.Controls.Add( this.labelControlRoundDuration );
      this.Controls.Add( this.labelControlEnds );
      this.Controls.Add( this.labelControlStarts );
      this.Name = "RoundsSetupItemFrame";
      ( (System.ComponentModel.ISupportInitialize)( this.dateEditStarts.Properties.VistaTimeProperties ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this.dateEditStarts.Properties ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this.timeEditStarts.Properties ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this.timeEditEnds.Properties ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this.dateEditEnds.Properties.VistaTimeProperties ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this.dateEditEnds.Properties ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this.spinEditRoundDuration.Properties ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this.checkEditNoMinitours.Properties ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this.checkEditMinitours.Properties ) ).EndInit();
      this.ResumeLayout( false );
      this.PerformLayout();
    }

    private DevExpress.XtraEditors.LabelControl labelControlStarts;
    private DevExpress.XtraEditors.LabelControl labelControlEnds;
    private DevExpress.XtraEditors.LabelControl labelControlRoundDuration;
    private DevExpress.XtraEditors.DateEdit dateEditStarts;
    private DevExpress.XtraEditors.TimeEdit timeEditStarts;
    private DevExpress.XtraEditors.TimeEdit timeEditEnds;
    private DevExpress.XtraEditors.DateEdit dateEditEnds;
    private DevExpress.XtraEditors.SpinEdit spinEditRoundDuration;
    private DevExpress.XtraEditors.CheckEdit checkEditNoMinitours;
    private DevExpress.XtraEditors.CheckEdit checkEditMinitours;
    private DevExpress.XtraEditors.LabelControl labelControlDOWStarts;
    private DevExpress.XtraEditors.LabelControl labelControlDOWEnds;
    private DevExpress.XtraEditors.LabelControl labelControlRoundsCount;
  }
}
