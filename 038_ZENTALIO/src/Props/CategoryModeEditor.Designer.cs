namespace ZENTALIO.Props
{
  partial class CategoryModeEditor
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
      this.checkedListBox = new DevExpress.XtraEditors.CheckedListBoxControl();
      ((System.ComponentModel.ISupportInitialize)(this.checkedListBox)).BeginInit();
      this.SuspendLayout();
      // 
      // checkedListBox
      // 
      this.checkedListBox.CheckOnClick = true;
      this.checkedListBox.Location = new System.Drawing.Point(3, 3);
      this.checkedListBox.Name = "checkedListBox";
      this.checkedListBox.Size = new System.Drawing.Size(145, 96);
      this.checkedListBox.TabIndex = 2;
      this.checkedListBox.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.checkedListBox_ItemCheck);
      // 
      // CategoryModeEditor
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.checkedListBox);
      this.Name = "CategoryModeEditor";
      this.Size = new System.Drawing.Size(151, 127);
      ((System.ComponentModel.ISupportInitialize)(this.checkedListBox)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private DevExpress.XtraEditors.CheckedListBoxControl checkedListBox;

  }
}
