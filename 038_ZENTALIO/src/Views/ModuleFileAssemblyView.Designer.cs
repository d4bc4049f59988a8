namespace ZENTALIO.Views {
  partial class ModuleFileAssemblyView {
    private System.ComponentModel.IContainer components;

    protected override void Dispose( bool disposing ) {
      if ( disposing && ( components != null ) ) {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    private void InitializeComponent() {
      this.pictureBox = new System.Windows.Forms.PictureBox();
      this.linkLabelUrl = new System.Windows.Forms.LinkLabel();
      this.labelControlName = new DevExpress.XtraEditors.LabelControl();
      this.labelControlAssemblyName = new DevExpress.XtraEditors.LabelControl();
      this.labelControlDescription = new DevExpress.XtraEditors.LabelControl();
      ( (System.ComponentModel.ISupportInitialize)( this.pictureBox ) ).BeginInit();
      this.SuspendLayout();
      // 
      // pictureBox
      // 
      this.pictureBox.Image = global::ZENTALIO.Properties.Resources.module_asmbl32;
      this.pictureBox.Location = new System.Drawing.Point( 12, 12 );
      this.pictureBox.Name = "pictureBox";
      this.pictureBox.Size = new System.Drawing.Size( 32, 32 );
      this.pictureBox.TabIndex = 0;
      this.pictureBox.TabStop = false;
      // 
      // linkLabelUrl
      // 
      this.linkLabelUrl.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.linkLabelUrl.AutoEllipsis = true;
      this.linkLabelUrl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.linkLabelUrl.Location = new System.Drawing.Point( 47, 58 );
      this.linkLabelUrl.Name = "linkLabelUrl";
      this.linkLabelUrl.Size = new System.Drawing.Size( 432, 13 );
      this.linkLabelUrl.TabIndex = 15;
      this.linkLabelUrl.TabStop = true;
      this.linkLabelUrl.Text = "Url";
      this.linkLabelUrl.Click += new System.EventHandler( this.linkLabelUrl_Click );
      // 
      // labelControlName
      // 
      this.labelControlName.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.labelControlName.AutoEllipsis = true;
      this.labelControlName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlName.Location = new System.Drawing.Point( 50, 12 );
      this.labelControlName.Name = "labelControlName";
      this.labelControlName.Size = new System.Drawing.Size( 429, 13 );
      this.labelControlName.TabIndex = 20;
      this.labelControlName.Text = "labelControlName";
      // 
      // labelControlAssemblyName
      // 
      this.labelControlAssemblyName.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.labelControlAssemblyName.AutoEllipsis = true;
      this.labelControlAssemblyName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlAssemblyName.Location = new System.Drawing.Point( 50, 31 );
      this.labelControlAssemblyName.Name = "labelControlAssemblyName";
      this.labelControlAssemblyName.Size = new System.Drawing.Size( 429, 13 );
      this.labelControlAssemblyName.TabIndex = 21;
      this.labelControlAssemblyName.Text = "labelControlAssemblyName";
      // 
      // labelControlDescription
      // 
      this.labelControlDescription.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.labelControlDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlDescription.Location = new System.Drawing.Point( 50, 74 );
      this.labelControlDescription.Name = "labelControlDescription";
      this.labelControlDescription.Size = new System.Drawing.Size( 429, 13 );
      this.labelControlDescription.TabIndex = 22;
      this.labelControlDescription.Text = "labelControlDescription";
      // 
      // ModuleFileAssemblyView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
      this.ClientSize = new System.Drawing.Size( 498, 207 );
      this.Controls.Add( this.labelControlDescription );
      this.Controls.Add( this.labelControlAssemblyName );
      this.Controls.Add( this.labelControlName );
      this.Controls.Add( this.linkLabelUrl );
      this.Controls.Add( this.pictureBox );
      this.Name = "ModuleFileAssemblyView";
      this.Text = "ModuleFileAssemblyView";
      ( (System.ComponentModel.ISupportInitialize)( this.pictureBox ) ).EndInit();
      this.ResumeLayout( false );
    }

    private System.Windows.Forms.PictureBox pictureBox;
    private System.Windows.Forms.LinkLabel linkLabelUrl;
    private DevExpress.XtraEditors.LabelControl labelControlName;
    private DevExpress.XtraEditors.LabelControl labelControlAssemblyName;
    private DevExpress.XtraEditors.LabelControl labelControlDescription;
  }
}
