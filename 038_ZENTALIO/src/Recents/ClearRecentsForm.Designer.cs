namespace ZENTALIO.Recents
{
  partial class ClearRecentsForm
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
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClearRecentsForm));
      this.simpleButtonClear = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
      this.listViewRecents = new System.Windows.Forms.ListView();
      this.barManager = new DevExpress.XtraBars.BarManager(this.components);
      this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
      this.barButtonCheckAll = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonUncheckAll = new DevExpress.XtraBars.BarButtonItem();
      this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
      this.SuspendLayout();
      // 
      // simpleButtonClear
      // 
      this.simpleButtonClear.AccessibleDescription = null;
      this.simpleButtonClear.AccessibleName = null;
      resources.ApplyResources(this.simpleButtonClear, "simpleButtonClear");
      this.simpleButtonClear.BackgroundImage = null;
      this.simpleButtonClear.Name = "simpleButtonClear";
      this.simpleButtonClear.Click += new System.EventHandler(this.simpleButtonClear_Click);
      // 
      // simpleButtonClose
      // 
      this.simpleButtonClose.AccessibleDescription = null;
      this.simpleButtonClose.AccessibleName = null;
      resources.ApplyResources(this.simpleButtonClose, "simpleButtonClose");
      this.simpleButtonClose.BackgroundImage = null;
      this.simpleButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.simpleButtonClose.Name = "simpleButtonClose";
      this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
      // 
      // listViewRecents
      // 
      this.listViewRecents.AccessibleDescription = null;
      this.listViewRecents.AccessibleName = null;
      resources.ApplyResources(this.listViewRecents, "listViewRecents");
      this.defaultToolTipController.SetAllowHtmlText(this.listViewRecents, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("listViewRecents.AllowHtmlText"))));
      this.listViewRecents.BackgroundImage = null;
      this.listViewRecents.CheckBoxes = true;
      this.listViewRecents.Font = null;
      this.listViewRecents.Name = "listViewRecents";
      this.barManager.SetPopupContextMenu(this.listViewRecents, this.popupMenu);
      this.defaultToolTipController.SetTitle(this.listViewRecents, resources.GetString("listViewRecents.Title"));
      this.defaultToolTipController.SetToolTip(this.listViewRecents, resources.GetString("listViewRecents.ToolTip"));
      this.defaultToolTipController.SetToolTipIconType(this.listViewRecents, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("listViewRecents.ToolTipIconType"))));
      this.listViewRecents.UseCompatibleStateImageBehavior = false;
      this.listViewRecents.View = System.Windows.Forms.View.List;
      this.listViewRecents.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listViewRecents_ItemChecked);
      // 
      // barManager
      // 
      this.barManager.DockControls.Add(this.barDockControlTop);
      this.barManager.DockControls.Add(this.barDockControlBottom);
      this.barManager.DockControls.Add(this.barDockControlLeft);
      this.barManager.DockControls.Add(this.barDockControlRight);
      this.barManager.Form = this;
      this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonCheckAll,
            this.barButtonUncheckAll});
      this.barManager.MaxItemId = 2;
      // 
      // popupMenu
      // 
      this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonCheckAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonUncheckAll)});
      this.popupMenu.Manager = this.barManager;
      this.popupMenu.Name = "popupMenu";
      // 
      // barButtonCheckAll
      // 
      this.barButtonCheckAll.AccessibleDescription = null;
      this.barButtonCheckAll.AccessibleName = null;
      resources.ApplyResources(this.barButtonCheckAll, "barButtonCheckAll");
      this.barButtonCheckAll.Id = 0;
      this.barButtonCheckAll.Name = "barButtonCheckAll";
      this.barButtonCheckAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonCheckAll_ItemClick);
      // 
      // barButtonUncheckAll
      // 
      this.barButtonUncheckAll.AccessibleDescription = null;
      this.barButtonUncheckAll.AccessibleName = null;
      resources.ApplyResources(this.barButtonUncheckAll, "barButtonUncheckAll");
      this.barButtonUncheckAll.Id = 1;
      this.barButtonUncheckAll.Name = "barButtonUncheckAll";
      this.barButtonUncheckAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonUncheckAll_ItemClick);
      // 
      // barDockControlTop
      // 
      this.barDockControlTop.AccessibleDescription = null;
      this.barDockControlTop.AccessibleName = null;
      this.defaultToolTipController.SetAllowHtmlText(this.barDockControlTop, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("barDockControlTop.AllowHtmlText"))));
      resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
      this.barDockControlTop.Font = null;
      this.defaultToolTipController.SetTitle(this.barDockControlTop, resources.GetString("barDockControlTop.Title"));
      this.defaultToolTipController.SetToolTip(this.barDockControlTop, resources.GetString("barDockControlTop.ToolTip"));
      this.defaultToolTipController.SetToolTipIconType(this.barDockControlTop, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("barDockControlTop.ToolTipIconType"))));
      // 
      // barDockControlBottom
      // 
      this.barDockControlBottom.AccessibleDescription = null;
      this.barDockControlBottom.AccessibleName = null;
      this.defaultToolTipController.SetAllowHtmlText(this.barDockControlBottom, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("barDockControlBottom.AllowHtmlText"))));
      resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
      this.barDockControlBottom.Font = null;
      this.defaultToolTipController.SetTitle(this.barDockControlBottom, resources.GetString("barDockControlBottom.Title"));
      this.defaultToolTipController.SetToolTip(this.barDockControlBottom, resources.GetString("barDockControlBottom.ToolTip"));
      this.defaultToolTipController.SetToolTipIconType(this.barDockControlBottom, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("barDockControlBottom.ToolTipIconType"))));
      // 
      // barDockControlLeft
      // 
      this.barDockControlLeft.AccessibleDescription = null;
      this.barDockControlLeft.AccessibleName = null;
      this.defaultToolTipController.SetAllowHtmlText(this.barDockControlLeft, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("barDockControlLeft.AllowHtmlText"))));
      resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
      this.barDockControlLeft.Font = null;
      this.defaultToolTipController.SetTitle(this.barDockControlLeft, resources.GetString("barDockControlLeft.Title"));
      this.defaultToolTipController.SetToolTip(this.barDockControlLeft, resources.GetString("barDockControlLeft.ToolTip"));
      this.defaultToolTipController.SetToolTipIconType(this.barDockControlLeft, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("barDockControlLeft.ToolTipIconType"))));
      // 
      // barDockControlRight
      // 
      this.barDockControlRight.AccessibleDescription = null;
      this.barDockControlRight.AccessibleName = null;
      this.defaultToolTipController.SetAllowHtmlText(this.barDockControlRight, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("barDockControlRight.AllowHtmlText"))));
      resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
      this.barDockControlRight.Font = null;
      this.defaultToolTipController.SetTitle(this.barDockControlRight, resources.GetString("barDockControlRight.Title"));
      this.defaultToolTipController.SetToolTip(this.barDockControlRight, resources.GetString("barDockControlRight.ToolTip"));
      this.defaultToolTipController.SetToolTipIconType(this.barDockControlRight, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("barDockControlRight.ToolTipIconType"))));
      // 
      // ClearRecentsForm
      // 
      this.AcceptButton = this.simpleButtonClear;
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      this.defaultToolTipController.SetAllowHtmlText(this, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("$this.AllowHtmlText"))));
      resources.ApplyResources(this, "$this");
      this.CancelButton = this.simpleButtonClose;
      this.Controls.Add(this.listViewRecents);
      this.Controls.Add(this.simpleButtonClose);
      this.Controls.Add(this.simpleButtonClear);
      this.Controls.Add(this.barDockControlLeft);
      this.Controls.Add(this.barDockControlRight);
      this.Controls.Add(this.barDockControlBottom);
      this.Controls.Add(this.barDockControlTop);
      this.Icon = null;
      this.Name = "ClearRecentsForm";
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
      this.defaultToolTipController.SetTitle(this, resources.GetString("$this.Title"));
      this.defaultToolTipController.SetToolTip(this, resources.GetString("$this.ToolTip"));
      this.defaultToolTipController.SetToolTipIconType(this, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("$this.ToolTipIconType"))));
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private DevExpress.XtraEditors.SimpleButton simpleButtonClear;
    private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
    private System.Windows.Forms.ListView listViewRecents;
    private DevExpress.XtraBars.BarManager barManager;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraBars.PopupMenu popupMenu;
    private DevExpress.XtraBars.BarButtonItem barButtonCheckAll;
    private DevExpress.XtraBars.BarButtonItem barButtonUncheckAll;

  }
}
