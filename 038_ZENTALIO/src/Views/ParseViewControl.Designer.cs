using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using DevExpress.XtraVerticalGrid;
using ZENTALIO.Core;
using ZENTALIO.Core.Action;
using ZENTALIO.EventLog;
using ZENTALIO.Forms;
using ZENTALIO.Properties;

namespace ZENTALIO.Views
{
  partial class ParseViewControl
  {
    /// <summary> 
    /// Требуется переменная конструктора.
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary> 
    /// Освободить все используемые ресурсы.
    /// </summary>
    /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
    protected override void Dispose( bool disposing )
    {
      if( disposing && (components != null) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Код, автоматически созданный конструктором представлений

    /// <summary> 
    /// Требуемый метод для поддержки конструктора — не изменяйте 
    /// содержимое этого метода с помощью редактора кода.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParseViewControl));
      this.splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
      this.gridControlHeader = new DevExpress.XtraGrid.GridControl();
      this.gridViewHeader = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.gridControlQso = new DevExpress.XtraGrid.GridControl();
      this.gridViewQso = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
      this.xtraTabPageBugs = new DevExpress.XtraTab.XtraTabPage();
      this.gridControlBugs = new DevExpress.XtraGrid.GridControl();
      this.gridViewBugs = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.gridColumnPriority = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repositoryItemImageComboBoxPriority = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
      this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
      this.gridColumnMessage = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumnLineNumber = new DevExpress.XtraGrid.Columns.GridColumn();
      this.xtraTabPageParse = new DevExpress.XtraTab.XtraTabPage();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
      this.splitContainerControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridControlHeader)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridViewHeader)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridControlQso)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridViewQso)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
      this.xtraTabControl.SuspendLayout();
      this.xtraTabPageBugs.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridControlBugs)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridViewBugs)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBoxPriority)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
      this.xtraTabPageParse.SuspendLayout();
      this.SuspendLayout();
      // 
      // splitContainerControl
      // 
      this.splitContainerControl.AccessibleDescription = null;
      this.splitContainerControl.AccessibleName = null;
      resources.ApplyResources(this.splitContainerControl, "splitContainerControl");
      this.splitContainerControl.Horizontal = false;
      this.splitContainerControl.Name = "splitContainerControl";
      // 
      // splitContainerControl.Panel1
      // 
      resources.ApplyResources(this.splitContainerControl.Panel1, "splitContainerControl.Panel1");
      this.splitContainerControl.Panel1.Controls.Add(this.gridControlHeader);
      // 
      // splitContainerControl.Panel2
      // 
      resources.ApplyResources(this.splitContainerControl.Panel2, "splitContainerControl.Panel2");
      this.splitContainerControl.Panel2.Controls.Add(this.gridControlQso);
      this.splitContainerControl.SplitterPosition = 151;
      // 
      // gridControlHeader
      // 
      this.gridControlHeader.AccessibleDescription = null;
      this.gridControlHeader.AccessibleName = null;
      resources.ApplyResources(this.gridControlHeader, "gridControlHeader");
      this.gridControlHeader.BackgroundImage = null;
      this.gridControlHeader.EmbeddedNavigator.AccessibleDescription = null;
      this.gridControlHeader.EmbeddedNavigator.AccessibleName = null;
      this.gridControlHeader.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("gridControlHeader.EmbeddedNavigator.AllowHtmlTextInToolTip")));
      this.gridControlHeader.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControlHeader.EmbeddedNavigator.Anchor")));
      this.gridControlHeader.EmbeddedNavigator.BackgroundImage = null;
      this.gridControlHeader.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("gridControlHeader.EmbeddedNavigator.BackgroundImageLayout")));
      this.gridControlHeader.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControlHeader.EmbeddedNavigator.ImeMode")));
      this.gridControlHeader.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControlHeader.EmbeddedNavigator.TextLocation")));
      this.gridControlHeader.EmbeddedNavigator.ToolTip = resources.GetString("gridControlHeader.EmbeddedNavigator.ToolTip");
      this.gridControlHeader.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControlHeader.EmbeddedNavigator.ToolTipIconType")));
      this.gridControlHeader.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControlHeader.EmbeddedNavigator.ToolTipTitle");
      this.gridControlHeader.Font = null;
      this.gridControlHeader.MainView = this.gridViewHeader;
      this.gridControlHeader.Name = "gridControlHeader";
      this.gridControlHeader.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewHeader});
      // 
      // gridViewHeader
      // 
      resources.ApplyResources(this.gridViewHeader, "gridViewHeader");
      this.gridViewHeader.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
      this.gridViewHeader.GridControl = this.gridControlHeader;
      this.gridViewHeader.Name = "gridViewHeader";
      this.gridViewHeader.OptionsBehavior.Editable = false;
      this.gridViewHeader.OptionsCustomization.AllowColumnMoving = false;
      this.gridViewHeader.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.gridViewHeader.OptionsView.ShowColumnHeaders = false;
      this.gridViewHeader.OptionsView.ShowGroupPanel = false;
      this.gridViewHeader.OptionsView.ShowIndicator = false;
      // 
      // gridControlQso
      // 
      this.gridControlQso.AccessibleDescription = null;
      this.gridControlQso.AccessibleName = null;
      resources.ApplyResources(this.gridControlQso, "gridControlQso");
      this.gridControlQso.BackgroundImage = null;
      this.gridControlQso.EmbeddedNavigator.AccessibleDescription = null;
      this.gridControlQso.EmbeddedNavigator.AccessibleName = null;
      this.gridControlQso.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("gridControlQso.EmbeddedNavigator.AllowHtmlTextInToolTip")));
      this.gridControlQso.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControlQso.EmbeddedNavigator.Anchor")));
      this.gridControlQso.EmbeddedNavigator.BackgroundImage = null;
      this.gridControlQso.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("gridControlQso.EmbeddedNavigator.BackgroundImageLayout")));
      this.gridControlQso.EmbeddedNavigator.Buttons.Append.Visible = false;
      this.gridControlQso.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
      this.gridControlQso.EmbeddedNavigator.Buttons.Edit.Visible = false;
      this.gridControlQso.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
      this.gridControlQso.EmbeddedNavigator.Buttons.Remove.Visible = false;
      this.gridControlQso.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControlQso.EmbeddedNavigator.ImeMode")));
      this.gridControlQso.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControlQso.EmbeddedNavigator.TextLocation")));
      this.gridControlQso.EmbeddedNavigator.ToolTip = resources.GetString("gridControlQso.EmbeddedNavigator.ToolTip");
      this.gridControlQso.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControlQso.EmbeddedNavigator.ToolTipIconType")));
      this.gridControlQso.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControlQso.EmbeddedNavigator.ToolTipTitle");
      this.gridControlQso.Font = null;
      this.gridControlQso.MainView = this.gridViewQso;
      this.gridControlQso.Name = "gridControlQso";
      this.gridControlQso.UseEmbeddedNavigator = true;
      this.gridControlQso.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewQso});
      // 
      // gridViewQso
      // 
      resources.ApplyResources(this.gridViewQso, "gridViewQso");
      this.gridViewQso.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
      this.gridViewQso.GridControl = this.gridControlQso;
      this.gridViewQso.Name = "gridViewQso";
      this.gridViewQso.OptionsBehavior.Editable = false;
      this.gridViewQso.OptionsFilter.AllowColumnMRUFilterList = false;
      this.gridViewQso.OptionsMenu.EnableColumnMenu = false;
      this.gridViewQso.OptionsMenu.EnableFooterMenu = false;
      this.gridViewQso.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.gridViewQso.OptionsView.ShowGroupPanel = false;
      this.gridViewQso.OptionsView.ShowIndicator = false;
      // 
      // xtraTabControl
      // 
      this.xtraTabControl.AccessibleDescription = null;
      this.xtraTabControl.AccessibleName = null;
      resources.ApplyResources(this.xtraTabControl, "xtraTabControl");
      this.xtraTabControl.BackgroundImage = null;
      this.xtraTabControl.Font = null;
      this.xtraTabControl.Images = null;
      this.xtraTabControl.Name = "xtraTabControl";
      this.xtraTabControl.SelectedTabPage = this.xtraTabPageBugs;
      this.xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageBugs,
            this.xtraTabPageParse});
      // 
      // xtraTabPageBugs
      // 
      this.xtraTabPageBugs.AccessibleDescription = null;
      this.xtraTabPageBugs.AccessibleName = null;
      resources.ApplyResources(this.xtraTabPageBugs, "xtraTabPageBugs");
      this.xtraTabPageBugs.BackgroundImage = null;
      this.xtraTabPageBugs.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.xtraTabPageBugs.Controls.Add(this.gridControlBugs);
      this.xtraTabPageBugs.Font = null;
      this.xtraTabPageBugs.Name = "xtraTabPageBugs";
      // 
      // gridControlBugs
      // 
      this.gridControlBugs.AccessibleDescription = null;
      this.gridControlBugs.AccessibleName = null;
      resources.ApplyResources(this.gridControlBugs, "gridControlBugs");
      this.gridControlBugs.BackgroundImage = null;
      this.gridControlBugs.EmbeddedNavigator.AccessibleDescription = null;
      this.gridControlBugs.EmbeddedNavigator.AccessibleName = null;
      this.gridControlBugs.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("gridControlBugs.EmbeddedNavigator.AllowHtmlTextInToolTip")));
      this.gridControlBugs.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControlBugs.EmbeddedNavigator.Anchor")));
      this.gridControlBugs.EmbeddedNavigator.BackgroundImage = null;
      this.gridControlBugs.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("gridControlBugs.EmbeddedNavigator.BackgroundImageLayout")));
      this.gridControlBugs.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControlBugs.EmbeddedNavigator.ImeMode")));
      this.gridControlBugs.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControlBugs.EmbeddedNavigator.TextLocation")));
      this.gridControlBugs.EmbeddedNavigator.ToolTip = resources.GetString("gridControlBugs.EmbeddedNavigator.ToolTip");
      this.gridControlBugs.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControlBugs.EmbeddedNavigator.ToolTipIconType")));
      this.gridControlBugs.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControlBugs.EmbeddedNavigator.ToolTipTitle");
      this.gridControlBugs.Font = null;
      this.gridControlBugs.MainView = this.gridViewBugs;
      this.gridControlBugs.Name = "gridControlBugs";
      this.gridControlBugs.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageComboBoxPriority});
      this.gridControlBugs.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewBugs});
      // 
      // gridViewBugs
      // 
      resources.ApplyResources(this.gridViewBugs, "gridViewBugs");
      this.gridViewBugs.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnPriority,
            this.gridColumnMessage,
            this.gridColumnLineNumber});
      this.gridViewBugs.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
      this.gridViewBugs.GridControl = this.gridControlBugs;
      this.gridViewBugs.Name = "gridViewBugs";
      this.gridViewBugs.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
      this.gridViewBugs.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
      this.gridViewBugs.OptionsBehavior.Editable = false;
      this.gridViewBugs.OptionsCustomization.AllowColumnMoving = false;
      this.gridViewBugs.OptionsFilter.AllowColumnMRUFilterList = false;
      this.gridViewBugs.OptionsMenu.EnableColumnMenu = false;
      this.gridViewBugs.OptionsMenu.EnableFooterMenu = false;
      this.gridViewBugs.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.gridViewBugs.OptionsView.RowAutoHeight = true;
      this.gridViewBugs.OptionsView.ShowGroupPanel = false;
      this.gridViewBugs.OptionsView.ShowIndicator = false;
      // 
      // gridColumnPriority
      // 
      resources.ApplyResources(this.gridColumnPriority, "gridColumnPriority");
      this.gridColumnPriority.ColumnEdit = this.repositoryItemImageComboBoxPriority;
      this.gridColumnPriority.Name = "gridColumnPriority";
      this.gridColumnPriority.OptionsColumn.FixedWidth = true;
      // 
      // repositoryItemImageComboBoxPriority
      // 
      this.repositoryItemImageComboBoxPriority.AccessibleDescription = null;
      this.repositoryItemImageComboBoxPriority.AccessibleName = null;
      resources.ApplyResources(this.repositoryItemImageComboBoxPriority, "repositoryItemImageComboBoxPriority");
      this.repositoryItemImageComboBoxPriority.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBoxPriority.Buttons"))))});
      this.repositoryItemImageComboBoxPriority.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBoxPriority.Items"), resources.GetObject("repositoryItemImageComboBoxPriority.Items1"), ((int)(resources.GetObject("repositoryItemImageComboBoxPriority.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBoxPriority.Items3"), resources.GetObject("repositoryItemImageComboBoxPriority.Items4"), ((int)(resources.GetObject("repositoryItemImageComboBoxPriority.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBoxPriority.Items6"), resources.GetObject("repositoryItemImageComboBoxPriority.Items7"), ((int)(resources.GetObject("repositoryItemImageComboBoxPriority.Items8"))))});
      this.repositoryItemImageComboBoxPriority.Name = "repositoryItemImageComboBoxPriority";
      this.repositoryItemImageComboBoxPriority.SmallImages = this.imageCollection;
      // 
      // imageCollection
      // 
      this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection.ImageStream")));
      this.imageCollection.Images.SetKeyName(0, "i_error.png");
      this.imageCollection.Images.SetKeyName(1, "i_warning.png");
      this.imageCollection.Images.SetKeyName(2, "i_info.png");
      // 
      // gridColumnMessage
      // 
      resources.ApplyResources(this.gridColumnMessage, "gridColumnMessage");
      this.gridColumnMessage.Name = "gridColumnMessage";
      // 
      // gridColumnLineNumber
      // 
      this.gridColumnLineNumber.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumnLineNumber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumnLineNumber.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumnLineNumber.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      resources.ApplyResources(this.gridColumnLineNumber, "gridColumnLineNumber");
      this.gridColumnLineNumber.Name = "gridColumnLineNumber";
      this.gridColumnLineNumber.OptionsColumn.FixedWidth = true;
      // 
      // xtraTabPageParse
      // 
      this.xtraTabPageParse.AccessibleDescription = null;
      this.xtraTabPageParse.AccessibleName = null;
      resources.ApplyResources(this.xtraTabPageParse, "xtraTabPageParse");
      this.xtraTabPageParse.BackgroundImage = null;
      this.xtraTabPageParse.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.xtraTabPageParse.Controls.Add(this.splitContainerControl);
      this.xtraTabPageParse.Font = null;
      this.xtraTabPageParse.Name = "xtraTabPageParse";
      // 
      // ParseViewControl
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImage = null;
      this.Controls.Add(this.xtraTabControl);
      this.Font = null;
      this.Name = "ParseViewControl";
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).EndInit();
      this.splitContainerControl.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gridControlHeader)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridViewHeader)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridControlQso)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridViewQso)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
      this.xtraTabControl.ResumeLayout(false);
      this.xtraTabPageBugs.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gridControlBugs)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridViewBugs)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBoxPriority)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
      this.xtraTabPageParse.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    private DevExpress.XtraTab.XtraTabControl xtraTabControl;
    private DevExpress.XtraTab.XtraTabPage xtraTabPageBugs;
    private DevExpress.XtraTab.XtraTabPage xtraTabPageParse;
    private DevExpress.XtraEditors.SplitContainerControl splitContainerControl;
    private DevExpress.XtraGrid.GridControl gridControlHeader;
    private DevExpress.XtraGrid.Views.Grid.GridView gridViewHeader;
    private DevExpress.XtraGrid.GridControl gridControlQso;
    private DevExpress.XtraGrid.Views.Grid.GridView gridViewQso;
    private DevExpress.XtraGrid.GridControl gridControlBugs;
    private DevExpress.XtraGrid.Views.Grid.GridView gridViewBugs;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumnPriority;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumnLineNumber;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumnMessage;
    private DevExpress.Utils.ImageCollection imageCollection;
    private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBoxPriority;
  }
}
