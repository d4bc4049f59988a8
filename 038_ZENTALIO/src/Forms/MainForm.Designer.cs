namespace ZENTALIO.Forms
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barToolBarFile = new DevExpress.XtraBars.Bar();
            this.barButtonOpenFile = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuRecentTournament = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barListItemRecent = new DevExpress.XtraBars.BarListItem();
            this.barButtonSave = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonSaveAll = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonSendByEMail = new DevExpress.XtraBars.BarButtonItem();
            this.barMainMenu = new DevExpress.XtraBars.Bar();
            this.barSubItemFile = new DevExpress.XtraBars.BarSubItem();
            this.barButtonNewProjectWizard = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonClose = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonCloseTournament = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonSaveAs = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonExit = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemEdit = new DevExpress.XtraBars.BarSubItem();
            this.barButtonCut = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonCopy = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonPaste = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonUndo = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonRedo = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonFind = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonFindReplace = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonFindNext = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonGoToLine = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonSelectAll = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonExcludeItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonDeleteItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonProperties = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemBuild = new DevExpress.XtraBars.BarSubItem();
            this.barButtonRun = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonCompile = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonCreateClaim = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonCreateProtocol = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonCreateUBN = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemView = new DevExpress.XtraBars.BarSubItem();
            this.barButtonSelectSkin = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonClearRecentProjects = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonTournamentExplorer = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonViewOutput = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonPropertiesView = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckShowStatusBar = new DevExpress.XtraBars.BarCheckItem();
            this.barSubItemTools = new DevExpress.XtraBars.BarSubItem();
            this.barButtonCallsignInfo = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonQTHLocator = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemReferences = new DevExpress.XtraBars.BarSubItem();
            this.barButtonCTYRefBook = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonRussiaRegionRefBook = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonDXCCRefBook = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonP150CRefBook = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonWAERefBook = new DevExpress.XtraBars.BarButtonItem();
            this.barMdiChildrenListItem = new DevExpress.XtraBars.BarMdiChildrenListItem();
            this.barSubItemHelp = new DevExpress.XtraBars.BarSubItem();
            this.barButtonHelp = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonHomePage = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonCheckForUpdates = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonRegistration = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonAbout = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemDebug = new DevExpress.XtraBars.BarSubItem();
            this.barButtonSetWindowSize = new DevExpress.XtraBars.BarButtonItem();
            this.barStatusBar = new DevExpress.XtraBars.Bar();
            this.barButtonUpdatesAvailable = new DevExpress.XtraBars.BarButtonItem();
            this.barItemProgressBar = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemProgressBar = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.barButtonCancel = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem = new DevExpress.XtraBars.BarStaticItem();
            this.barSubItemUnregistered = new DevExpress.XtraBars.BarSubItem();
            this.barRunToolBar = new DevExpress.XtraBars.Bar();
            this.barViewToolBar = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.dockManager = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.panelContainer1 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanelTournamentExplorer = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.tournamentObserver = new ZENTALIO.TournamentTree.ObserverControl();
            this.dockPanelPropertiesWindow = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel3_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.propertiesObserver = new ZENTALIO.Props.XPropertiesObserverControl();
            this.dockPanelOutputWindow = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel2_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.eventLogObserver = new ZENTALIO.EventLog.EventLogObserverControl();
            this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.barButtonAddExistingItem = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemAdd = new DevExpress.XtraBars.BarSubItem();
            this.barButtonAddNewItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonAddFolder = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonOpenItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckShowProperties = new DevExpress.XtraBars.BarCheckItem();
            this.xtraTabbedMdiManager = new DevExpress.XtraTabbedMdi.XtraTabbedMdiManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuRecentTournament)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
            this.panelContainer1.SuspendLayout();
            this.dockPanelTournamentExplorer.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            this.dockPanelPropertiesWindow.SuspendLayout();
            this.dockPanel3_Container.SuspendLayout();
            this.dockPanelOutputWindow.SuspendLayout();
            this.dockPanel2_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabbedMdiManager)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.AllowCustomization = false;
            this.barManager.AllowQuickCustomization = false;
            this.barManager.AllowShowToolbarsPopup = false;
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barToolBarFile,
            this.barMainMenu,
            this.barStatusBar,
            this.barRunToolBar,
            this.barViewToolBar});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.DockManager = this.dockManager;
            this.barManager.Form = this;
            this.barManager.Images = this.imageCollection;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barSubItemFile,
            this.barSubItemEdit,
            this.barSubItemView,
            this.barSubItemHelp,
            this.barButtonOpenFile,
            this.barButtonExit,
            this.barButtonCut,
            this.barButtonCopy,
            this.barButtonPaste,
            this.barButtonUndo,
            this.barButtonRedo,
            this.barButtonSelectAll,
            this.barCheckShowStatusBar,
            this.barButtonHelp,
            this.barButtonAbout,
            this.barButtonRun,
            this.barButtonSave,
            this.barButtonSaveAll,
            this.barMdiChildrenListItem,
            this.barButtonSelectSkin,
            this.barSubItemTools,
            this.barButtonCallsignInfo,
            this.barButtonDXCCRefBook,
            this.barButtonCompile,
            this.barButtonFindReplace,
            this.barButtonSaveAs,
            this.barButtonP150CRefBook,
            this.barButtonFind,
            this.barButtonFindNext,
            this.barButtonGoToLine,
            this.barButtonAddExistingItem,
            this.barSubItemAdd,
            this.barButtonAddNewItem,
            this.barButtonAddFolder,
            this.barButtonOpenItem,
            this.barButtonExcludeItem,
            this.barButtonDeleteItem,
            this.barButtonProperties,
            this.barButtonItem3,
            this.barStaticItem,
            this.barButtonClose,
            this.barButtonCloseTournament,
            this.barButtonQTHLocator,
            this.barCheckShowProperties,
            this.barButtonTournamentExplorer,
            this.barButtonPropertiesView,
            this.barButtonViewOutput,
            this.barButtonCreateUBN,
            this.barListItemRecent,
            this.barButtonCTYRefBook,
            this.barButtonRegistration,
            this.barSubItemUnregistered,
            this.barButtonNewProjectWizard,
            this.barButtonClearRecentProjects,
            this.barButtonHomePage,
            this.barButtonCreateProtocol,
            this.barSubItemBuild,
            this.barItemProgressBar,
            this.barButtonCheckForUpdates,
            this.barButtonUpdatesAvailable,
            this.barButtonWAERefBook,
            this.barButtonSetWindowSize,
            this.barSubItemDebug,
            this.barButtonCreateClaim,
            this.barButtonSendByEMail,
            this.barButtonRussiaRegionRefBook,
            this.barSubItemReferences,
            this.barButtonCancel});
            this.barManager.MainMenu = this.barMainMenu;
            this.barManager.MaxItemId = 96;
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemProgressBar});
            this.barManager.StatusBar = this.barStatusBar;
            this.barManager.ToolTipController = this.defaultToolTipController;
            // 
            // barToolBarFile
            // 
            this.barToolBarFile.BarName = "ToolBarFile";
            this.barToolBarFile.DockCol = 0;
            this.barToolBarFile.DockRow = 1;
            this.barToolBarFile.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barToolBarFile.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonOpenFile),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonSave, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonSaveAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonSendByEMail, true)});
            this.barToolBarFile.OptionsBar.AllowQuickCustomization = false;
            resources.ApplyResources(this.barToolBarFile, "barToolBarFile");
            // 
            // barButtonOpenFile
            // 
            this.barButtonOpenFile.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.barButtonOpenFile, "barButtonOpenFile");
            this.barButtonOpenFile.DropDownControl = this.popupMenuRecentTournament;
            this.barButtonOpenFile.Id = 8;
            this.barButtonOpenFile.ImageIndex = 5;
            this.barButtonOpenFile.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O));
            this.barButtonOpenFile.Name = "barButtonOpenFile";
            this.barButtonOpenFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonOpenFile_ItemClick);
            // 
            // popupMenuRecentTournament
            // 
            this.popupMenuRecentTournament.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barListItemRecent)});
            this.popupMenuRecentTournament.Manager = this.barManager;
            this.popupMenuRecentTournament.Name = "popupMenuRecentTournament";
            this.popupMenuRecentTournament.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenuRecentTournament_BeforePopup);
            // 
            // barListItemRecent
            // 
            resources.ApplyResources(this.barListItemRecent, "barListItemRecent");
            this.barListItemRecent.Id = 66;
            this.barListItemRecent.Name = "barListItemRecent";
            this.barListItemRecent.ListItemClick += new DevExpress.XtraBars.ListItemClickEventHandler(this.barListItemRecent_ListItemClick);
            // 
            // barButtonSave
            // 
            resources.ApplyResources(this.barButtonSave, "barButtonSave");
            this.barButtonSave.Id = 20;
            this.barButtonSave.ImageIndex = 8;
            this.barButtonSave.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S));
            this.barButtonSave.Name = "barButtonSave";
            this.barButtonSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonSave_ItemClick);
            // 
            // barButtonSaveAll
            // 
            resources.ApplyResources(this.barButtonSaveAll, "barButtonSaveAll");
            this.barButtonSaveAll.Id = 21;
            this.barButtonSaveAll.ImageIndex = 9;
            this.barButtonSaveAll.Name = "barButtonSaveAll";
            this.barButtonSaveAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonSaveAll_ItemClick);
            // 
            // barButtonSendByEMail
            // 
            resources.ApplyResources(this.barButtonSendByEMail, "barButtonSendByEMail");
            this.barButtonSendByEMail.Id = 90;
            this.barButtonSendByEMail.ImageIndex = 32;
            this.barButtonSendByEMail.Name = "barButtonSendByEMail";
            this.barButtonSendByEMail.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonSendByEMail_ItemClick);
            // 
            // barMainMenu
            // 
            this.barMainMenu.BarName = "MainMenu";
            this.barMainMenu.DockCol = 0;
            this.barMainMenu.DockRow = 0;
            this.barMainMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMainMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemFile),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemBuild),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemView),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemTools),
            new DevExpress.XtraBars.LinkPersistInfo(this.barMdiChildrenListItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemHelp)});
            this.barMainMenu.OptionsBar.AllowQuickCustomization = false;
            this.barMainMenu.OptionsBar.DrawDragBorder = false;
            this.barMainMenu.OptionsBar.MultiLine = true;
            this.barMainMenu.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.barMainMenu, "barMainMenu");
            // 
            // barSubItemFile
            // 
            resources.ApplyResources(this.barSubItemFile, "barSubItemFile");
            this.barSubItemFile.Id = 1;
            this.barSubItemFile.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonOpenFile),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonNewProjectWizard, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonClose, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonCloseTournament),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonSave, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonSaveAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonSaveAs),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonSendByEMail, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonExit, true)});
            this.barSubItemFile.Name = "barSubItemFile";
            // 
            // barButtonNewProjectWizard
            // 
            resources.ApplyResources(this.barButtonNewProjectWizard, "barButtonNewProjectWizard");
            this.barButtonNewProjectWizard.Id = 74;
            this.barButtonNewProjectWizard.ImageIndex = 4;
            this.barButtonNewProjectWizard.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N));
            this.barButtonNewProjectWizard.Name = "barButtonNewProjectWizard";
            this.barButtonNewProjectWizard.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonNewProjectWizard_ItemClick);
            // 
            // barButtonClose
            // 
            resources.ApplyResources(this.barButtonClose, "barButtonClose");
            this.barButtonClose.Id = 56;
            this.barButtonClose.Name = "barButtonClose";
            this.barButtonClose.ShortcutKeyDisplayString = "Ctrl+F4";
            this.barButtonClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonClose_ItemClick);
            // 
            // barButtonCloseTournament
            // 
            resources.ApplyResources(this.barButtonCloseTournament, "barButtonCloseTournament");
            this.barButtonCloseTournament.Id = 57;
            this.barButtonCloseTournament.Name = "barButtonCloseTournament";
            this.barButtonCloseTournament.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonCloseTournament_ItemClick);
            // 
            // barButtonSaveAs
            // 
            resources.ApplyResources(this.barButtonSaveAs, "barButtonSaveAs");
            this.barButtonSaveAs.Id = 40;
            this.barButtonSaveAs.Name = "barButtonSaveAs";
            this.barButtonSaveAs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonSaveAs_ItemClick);
            // 
            // barButtonExit
            // 
            resources.ApplyResources(this.barButtonExit, "barButtonExit");
            this.barButtonExit.Id = 9;
            this.barButtonExit.Name = "barButtonExit";
            this.barButtonExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonExit_ItemClick);
            // 
            // barSubItemEdit
            // 
            resources.ApplyResources(this.barSubItemEdit, "barSubItemEdit");
            this.barSubItemEdit.Id = 2;
            this.barSubItemEdit.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonCut),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonPaste),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonUndo, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonRedo),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonFind, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonFindReplace),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonFindNext),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonGoToLine, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonSelectAll, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonExcludeItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonDeleteItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonProperties, true)});
            this.barSubItemEdit.Name = "barSubItemEdit";
            // 
            // barButtonCut
            // 
            resources.ApplyResources(this.barButtonCut, "barButtonCut");
            this.barButtonCut.Id = 10;
            this.barButtonCut.ImageIndex = 15;
            this.barButtonCut.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X));
            this.barButtonCut.Name = "barButtonCut";
            this.barButtonCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonCut_ItemClick);
            // 
            // barButtonCopy
            // 
            resources.ApplyResources(this.barButtonCopy, "barButtonCopy");
            this.barButtonCopy.Id = 11;
            this.barButtonCopy.ImageIndex = 14;
            this.barButtonCopy.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C));
            this.barButtonCopy.Name = "barButtonCopy";
            this.barButtonCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonCopy_ItemClick);
            // 
            // barButtonPaste
            // 
            resources.ApplyResources(this.barButtonPaste, "barButtonPaste");
            this.barButtonPaste.Id = 12;
            this.barButtonPaste.ImageIndex = 16;
            this.barButtonPaste.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V));
            this.barButtonPaste.Name = "barButtonPaste";
            this.barButtonPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonPaste_ItemClick);
            // 
            // barButtonUndo
            // 
            resources.ApplyResources(this.barButtonUndo, "barButtonUndo");
            this.barButtonUndo.Id = 13;
            this.barButtonUndo.ImageIndex = 12;
            this.barButtonUndo.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z));
            this.barButtonUndo.Name = "barButtonUndo";
            this.barButtonUndo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonUndo_ItemClick);
            // 
            // barButtonRedo
            // 
            resources.ApplyResources(this.barButtonRedo, "barButtonRedo");
            this.barButtonRedo.Id = 14;
            this.barButtonRedo.ImageIndex = 13;
            this.barButtonRedo.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y));
            this.barButtonRedo.Name = "barButtonRedo";
            this.barButtonRedo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonRedo_ItemClick);
            // 
            // barButtonFind
            // 
            resources.ApplyResources(this.barButtonFind, "barButtonFind");
            this.barButtonFind.Id = 42;
            this.barButtonFind.ImageIndex = 18;
            this.barButtonFind.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F));
            this.barButtonFind.Name = "barButtonFind";
            this.barButtonFind.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonFind_ItemClick);
            // 
            // barButtonFindReplace
            // 
            resources.ApplyResources(this.barButtonFindReplace, "barButtonFindReplace");
            this.barButtonFindReplace.Id = 39;
            this.barButtonFindReplace.ImageIndex = 17;
            this.barButtonFindReplace.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.H));
            this.barButtonFindReplace.Name = "barButtonFindReplace";
            this.barButtonFindReplace.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonFindReplace_ItemClick);
            // 
            // barButtonFindNext
            // 
            resources.ApplyResources(this.barButtonFindNext, "barButtonFindNext");
            this.barButtonFindNext.Id = 43;
            this.barButtonFindNext.ImageIndex = 19;
            this.barButtonFindNext.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F3);
            this.barButtonFindNext.Name = "barButtonFindNext";
            this.barButtonFindNext.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonFindNext_ItemClick);
            // 
            // barButtonGoToLine
            // 
            resources.ApplyResources(this.barButtonGoToLine, "barButtonGoToLine");
            this.barButtonGoToLine.Id = 44;
            this.barButtonGoToLine.Name = "barButtonGoToLine";
            this.barButtonGoToLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonGoToLine_ItemClick);
            // 
            // barButtonSelectAll
            // 
            resources.ApplyResources(this.barButtonSelectAll, "barButtonSelectAll");
            this.barButtonSelectAll.Id = 15;
            this.barButtonSelectAll.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A));
            this.barButtonSelectAll.Name = "barButtonSelectAll";
            this.barButtonSelectAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonSelectAll_ItemClick);
            // 
            // barButtonExcludeItem
            // 
            resources.ApplyResources(this.barButtonExcludeItem, "barButtonExcludeItem");
            this.barButtonExcludeItem.Id = 50;
            this.barButtonExcludeItem.ImageIndex = 25;
            this.barButtonExcludeItem.Name = "barButtonExcludeItem";
            this.barButtonExcludeItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonExcludeItem_ItemClick);
            // 
            // barButtonDeleteItem
            // 
            resources.ApplyResources(this.barButtonDeleteItem, "barButtonDeleteItem");
            this.barButtonDeleteItem.Id = 51;
            this.barButtonDeleteItem.ImageIndex = 20;
            this.barButtonDeleteItem.Name = "barButtonDeleteItem";
            this.barButtonDeleteItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonDeleteItem_ItemClick);
            // 
            // barButtonProperties
            // 
            resources.ApplyResources(this.barButtonProperties, "barButtonProperties");
            this.barButtonProperties.Id = 52;
            this.barButtonProperties.ImageIndex = 24;
            this.barButtonProperties.Name = "barButtonProperties";
            this.barButtonProperties.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonProperties_ItemClick);
            // 
            // barSubItemBuild
            // 
            resources.ApplyResources(this.barSubItemBuild, "barSubItemBuild");
            this.barSubItemBuild.Id = 79;
            this.barSubItemBuild.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonRun),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonCompile),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonCreateClaim),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonCreateProtocol),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonCreateUBN)});
            this.barSubItemBuild.Name = "barSubItemBuild";
            // 
            // barButtonRun
            // 
            resources.ApplyResources(this.barButtonRun, "barButtonRun");
            this.barButtonRun.Id = 19;
            this.barButtonRun.ImageIndex = 7;
            this.barButtonRun.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F5);
            this.barButtonRun.Name = "barButtonRun";
            this.barButtonRun.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonRun_ItemClick);
            // 
            // barButtonCompile
            // 
            resources.ApplyResources(this.barButtonCompile, "barButtonCompile");
            this.barButtonCompile.Id = 38;
            this.barButtonCompile.ImageIndex = 11;
            this.barButtonCompile.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F6);
            this.barButtonCompile.Name = "barButtonCompile";
            this.barButtonCompile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonCompile_ItemClick);
            // 
            // barButtonCreateClaim
            // 
            resources.ApplyResources(this.barButtonCreateClaim, "barButtonCreateClaim");
            this.barButtonCreateClaim.Id = 88;
            this.barButtonCreateClaim.ImageIndex = 31;
            this.barButtonCreateClaim.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F9);
            this.barButtonCreateClaim.Name = "barButtonCreateClaim";
            this.barButtonCreateClaim.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonCreateClaim_ItemClick);
            // 
            // barButtonCreateProtocol
            // 
            resources.ApplyResources(this.barButtonCreateProtocol, "barButtonCreateProtocol");
            this.barButtonCreateProtocol.Id = 77;
            this.barButtonCreateProtocol.ImageIndex = 28;
            this.barButtonCreateProtocol.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F7);
            this.barButtonCreateProtocol.Name = "barButtonCreateProtocol";
            this.barButtonCreateProtocol.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonCreateProtocol_ItemClick);
            // 
            // barButtonCreateUBN
            // 
            resources.ApplyResources(this.barButtonCreateUBN, "barButtonCreateUBN");
            this.barButtonCreateUBN.Id = 64;
            this.barButtonCreateUBN.ImageIndex = 29;
            this.barButtonCreateUBN.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F8);
            this.barButtonCreateUBN.Name = "barButtonCreateUBN";
            this.barButtonCreateUBN.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonCreateUBN_ItemClick);
            // 
            // barSubItemView
            // 
            resources.ApplyResources(this.barSubItemView, "barSubItemView");
            this.barSubItemView.Id = 3;
            this.barSubItemView.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonSelectSkin, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonClearRecentProjects, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonTournamentExplorer, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonViewOutput),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonPropertiesView),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckShowStatusBar, true)});
            this.barSubItemView.Name = "barSubItemView";
            this.barSubItemView.Popup += new System.EventHandler(this.barSubItemView_Popup);
            // 
            // barButtonSelectSkin
            // 
            resources.ApplyResources(this.barButtonSelectSkin, "barButtonSelectSkin");
            this.barButtonSelectSkin.Id = 34;
            this.barButtonSelectSkin.Name = "barButtonSelectSkin";
            this.barButtonSelectSkin.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonSelectSkin_ItemClick);
            // 
            // barButtonClearRecentProjects
            // 
            resources.ApplyResources(this.barButtonClearRecentProjects, "barButtonClearRecentProjects");
            this.barButtonClearRecentProjects.Id = 75;
            this.barButtonClearRecentProjects.Name = "barButtonClearRecentProjects";
            this.barButtonClearRecentProjects.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonClearRecentProjects_ItemClick);
            // 
            // barButtonTournamentExplorer
            // 
            resources.ApplyResources(this.barButtonTournamentExplorer, "barButtonTournamentExplorer");
            this.barButtonTournamentExplorer.Id = 61;
            this.barButtonTournamentExplorer.ImageIndex = 26;
            this.barButtonTournamentExplorer.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F12);
            this.barButtonTournamentExplorer.Name = "barButtonTournamentExplorer";
            this.barButtonTournamentExplorer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonTournamentExplorer_ItemClick);
            // 
            // barButtonViewOutput
            // 
            resources.ApplyResources(this.barButtonViewOutput, "barButtonViewOutput");
            this.barButtonViewOutput.Id = 63;
            this.barButtonViewOutput.ImageIndex = 27;
            this.barButtonViewOutput.Name = "barButtonViewOutput";
            this.barButtonViewOutput.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonViewOutput_ItemClick);
            // 
            // barButtonPropertiesView
            // 
            resources.ApplyResources(this.barButtonPropertiesView, "barButtonPropertiesView");
            this.barButtonPropertiesView.Id = 62;
            this.barButtonPropertiesView.ImageIndex = 24;
            this.barButtonPropertiesView.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F11);
            this.barButtonPropertiesView.Name = "barButtonPropertiesView";
            this.barButtonPropertiesView.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonPropertiesView_ItemClick);
            // 
            // barCheckShowStatusBar
            // 
            resources.ApplyResources(this.barCheckShowStatusBar, "barCheckShowStatusBar");
            this.barCheckShowStatusBar.Checked = true;
            this.barCheckShowStatusBar.Id = 16;
            this.barCheckShowStatusBar.Name = "barCheckShowStatusBar";
            this.barCheckShowStatusBar.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckShowStatusBar_CheckedChanged);
            // 
            // barSubItemTools
            // 
            resources.ApplyResources(this.barSubItemTools, "barSubItemTools");
            this.barSubItemTools.Id = 35;
            this.barSubItemTools.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonCallsignInfo),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonQTHLocator),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemReferences, true)});
            this.barSubItemTools.Name = "barSubItemTools";
            // 
            // barButtonCallsignInfo
            // 
            resources.ApplyResources(this.barButtonCallsignInfo, "barButtonCallsignInfo");
            this.barButtonCallsignInfo.Id = 36;
            this.barButtonCallsignInfo.Name = "barButtonCallsignInfo";
            this.barButtonCallsignInfo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonCallsignInfo_ItemClick);
            // 
            // barButtonQTHLocator
            // 
            resources.ApplyResources(this.barButtonQTHLocator, "barButtonQTHLocator");
            this.barButtonQTHLocator.Id = 58;
            this.barButtonQTHLocator.Name = "barButtonQTHLocator";
            this.barButtonQTHLocator.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonQTHLocator_ItemClick);
            // 
            // barSubItemReferences
            // 
            resources.ApplyResources(this.barSubItemReferences, "barSubItemReferences");
            this.barSubItemReferences.Id = 92;
            this.barSubItemReferences.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonCTYRefBook),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonRussiaRegionRefBook),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonDXCCRefBook),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonP150CRefBook),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonWAERefBook)});
            this.barSubItemReferences.Name = "barSubItemReferences";
            // 
            // barButtonCTYRefBook
            // 
            resources.ApplyResources(this.barButtonCTYRefBook, "barButtonCTYRefBook");
            this.barButtonCTYRefBook.Id = 67;
            this.barButtonCTYRefBook.Name = "barButtonCTYRefBook";
            this.barButtonCTYRefBook.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonCTYRefBook_ItemClick);
            // 
            // barButtonRussiaRegionRefBook
            // 
            resources.ApplyResources(this.barButtonRussiaRegionRefBook, "barButtonRussiaRegionRefBook");
            this.barButtonRussiaRegionRefBook.Id = 91;
            this.barButtonRussiaRegionRefBook.Name = "barButtonRussiaRegionRefBook";
            this.barButtonRussiaRegionRefBook.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonRussiaRegionRefBook_ItemClick);
            // 
            // barButtonDXCCRefBook
            // 
            resources.ApplyResources(this.barButtonDXCCRefBook, "barButtonDXCCRefBook");
            this.barButtonDXCCRefBook.Id = 37;
            this.barButtonDXCCRefBook.Name = "barButtonDXCCRefBook";
            this.barButtonDXCCRefBook.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonDXCCRefBook_ItemClick);
            // 
            // barButtonP150CRefBook
            // 
            resources.ApplyResources(this.barButtonP150CRefBook, "barButtonP150CRefBook");
            this.barButtonP150CRefBook.Id = 41;
            this.barButtonP150CRefBook.Name = "barButtonP150CRefBook";
            this.barButtonP150CRefBook.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonP150CRefBook_ItemClick);
            // 
            // barButtonWAERefBook
            // 
            resources.ApplyResources(this.barButtonWAERefBook, "barButtonWAERefBook");
            this.barButtonWAERefBook.Id = 85;
            this.barButtonWAERefBook.Name = "barButtonWAERefBook";
            this.barButtonWAERefBook.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonWAERefBook_ItemClick);
            // 
            // barMdiChildrenListItem
            // 
            resources.ApplyResources(this.barMdiChildrenListItem, "barMdiChildrenListItem");
            this.barMdiChildrenListItem.Id = 27;
            this.barMdiChildrenListItem.Name = "barMdiChildrenListItem";
            // 
            // barSubItemHelp
            // 
            resources.ApplyResources(this.barSubItemHelp, "barSubItemHelp");
            this.barSubItemHelp.Id = 4;
            this.barSubItemHelp.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonHelp),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonHomePage, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonCheckForUpdates),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonRegistration, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonAbout, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemDebug, true)});
            this.barSubItemHelp.Name = "barSubItemHelp";
            // 
            // barButtonHelp
            // 
            resources.ApplyResources(this.barButtonHelp, "barButtonHelp");
            this.barButtonHelp.Id = 17;
            this.barButtonHelp.ImageIndex = 10;
            this.barButtonHelp.Name = "barButtonHelp";
            this.barButtonHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonHelp_ItemClick);
            // 
            // barButtonHomePage
            // 
            resources.ApplyResources(this.barButtonHomePage, "barButtonHomePage");
            this.barButtonHomePage.Id = 76;
            this.barButtonHomePage.Name = "barButtonHomePage";
            this.barButtonHomePage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonHomePage_ItemClick);
            // 
            // barButtonCheckForUpdates
            // 
            resources.ApplyResources(this.barButtonCheckForUpdates, "barButtonCheckForUpdates");
            this.barButtonCheckForUpdates.Id = 83;
            this.barButtonCheckForUpdates.Name = "barButtonCheckForUpdates";
            this.barButtonCheckForUpdates.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonCheckForUpdates_ItemClick);
            // 
            // barButtonRegistration
            // 
            resources.ApplyResources(this.barButtonRegistration, "barButtonRegistration");
            this.barButtonRegistration.Id = 70;
            this.barButtonRegistration.Name = "barButtonRegistration";
            this.barButtonRegistration.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonRegistration_ItemClick);
            // 
            // barButtonAbout
            // 
            resources.ApplyResources(this.barButtonAbout, "barButtonAbout");
            this.barButtonAbout.Id = 18;
            this.barButtonAbout.Name = "barButtonAbout";
            this.barButtonAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonAbout_ItemClick);
            // 
            // barSubItemDebug
            // 
            resources.ApplyResources(this.barSubItemDebug, "barSubItemDebug");
            this.barSubItemDebug.Id = 87;
            this.barSubItemDebug.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonSetWindowSize)});
            this.barSubItemDebug.Name = "barSubItemDebug";
            this.barSubItemDebug.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barButtonSetWindowSize
            // 
            resources.ApplyResources(this.barButtonSetWindowSize, "barButtonSetWindowSize");
            this.barButtonSetWindowSize.Id = 86;
            this.barButtonSetWindowSize.Name = "barButtonSetWindowSize";
            this.barButtonSetWindowSize.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonSetWindowSize_ItemClick);
            // 
            // barStatusBar
            // 
            this.barStatusBar.BarName = "StatusBar";
            this.barStatusBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.barStatusBar.DockCol = 0;
            this.barStatusBar.DockRow = 0;
            this.barStatusBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.barStatusBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonUpdatesAvailable),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.barItemProgressBar, "", false, true, true, 185),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonCancel),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemUnregistered)});
            this.barStatusBar.OptionsBar.AllowQuickCustomization = false;
            this.barStatusBar.OptionsBar.DrawDragBorder = false;
            this.barStatusBar.OptionsBar.DrawSizeGrip = true;
            this.barStatusBar.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.barStatusBar, "barStatusBar");
            // 
            // barButtonUpdatesAvailable
            // 
            resources.ApplyResources(this.barButtonUpdatesAvailable, "barButtonUpdatesAvailable");
            this.barButtonUpdatesAvailable.Glyph = global::ZENTALIO.Properties.Resources.get_latest;
            this.barButtonUpdatesAvailable.Id = 84;
            this.barButtonUpdatesAvailable.Name = "barButtonUpdatesAvailable";
            this.barButtonUpdatesAvailable.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonUpdatesAvailable.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonCheckForUpdates_ItemClick);
            // 
            // barItemProgressBar
            // 
            this.barItemProgressBar.Edit = this.repositoryItemProgressBar;
            this.barItemProgressBar.EditValue = 50;
            this.barItemProgressBar.Id = 80;
            this.barItemProgressBar.Name = "barItemProgressBar";
            // 
            // repositoryItemProgressBar
            // 
            this.repositoryItemProgressBar.Name = "repositoryItemProgressBar";
            this.repositoryItemProgressBar.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Broken;
            this.repositoryItemProgressBar.ShowTitle = true;
            // 
            // barButtonCancel
            // 
            resources.ApplyResources(this.barButtonCancel, "barButtonCancel");
            this.barButtonCancel.Id = 93;
            this.barButtonCancel.ImageIndex = 33;
            this.barButtonCancel.Name = "barButtonCancel";
            this.barButtonCancel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonCancel_ItemClick);
            // 
            // barStaticItem
            // 
            this.barStaticItem.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
            this.barStaticItem.Id = 55;
            this.barStaticItem.Name = "barStaticItem";
            this.barStaticItem.TextAlignment = System.Drawing.StringAlignment.Near;
            resources.ApplyResources(this.barStaticItem, "barStaticItem");
            // 
            // barSubItemUnregistered
            // 
            resources.ApplyResources(this.barSubItemUnregistered, "barSubItemUnregistered");
            this.barSubItemUnregistered.Glyph = global::ZENTALIO.Properties.Resources.warning;
            this.barSubItemUnregistered.Id = 72;
            this.barSubItemUnregistered.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonRegistration)});
            this.barSubItemUnregistered.Name = "barSubItemUnregistered";
            this.barSubItemUnregistered.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barRunToolBar
            // 
            this.barRunToolBar.BarName = "RunToolBar";
            this.barRunToolBar.DockCol = 1;
            this.barRunToolBar.DockRow = 1;
            this.barRunToolBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barRunToolBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonRun),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonCompile),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonCreateClaim),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonCreateProtocol),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonCreateUBN)});
            this.barRunToolBar.Offset = 37;
            this.barRunToolBar.OptionsBar.AllowQuickCustomization = false;
            resources.ApplyResources(this.barRunToolBar, "barRunToolBar");
            // 
            // barViewToolBar
            // 
            this.barViewToolBar.BarName = "View tool bar";
            this.barViewToolBar.DockCol = 2;
            this.barViewToolBar.DockRow = 1;
            this.barViewToolBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barViewToolBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonTournamentExplorer),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonViewOutput),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonPropertiesView)});
            this.barViewToolBar.Offset = 93;
            this.barViewToolBar.OptionsBar.AllowQuickCustomization = false;
            resources.ApplyResources(this.barViewToolBar, "barViewToolBar");
            // 
            // dockManager
            // 
            this.dockManager.Form = this;
            this.dockManager.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.panelContainer1,
            this.dockPanelOutputWindow});
            this.dockManager.SerializationOptions.RestoreDockPanelsText = false;
            this.dockManager.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // panelContainer1
            // 
            this.panelContainer1.Controls.Add(this.dockPanelTournamentExplorer);
            this.panelContainer1.Controls.Add(this.dockPanelPropertiesWindow);
            this.panelContainer1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.panelContainer1.ID = new System.Guid("38d87cb3-beab-419d-9a15-67332053120e");
            resources.ApplyResources(this.panelContainer1, "panelContainer1");
            this.panelContainer1.Name = "panelContainer1";
            // 
            // dockPanelTournamentExplorer
            // 
            this.dockPanelTournamentExplorer.Controls.Add(this.dockPanel1_Container);
            this.dockPanelTournamentExplorer.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockPanelTournamentExplorer.ID = new System.Guid("218bfd4f-0fbf-438b-9428-9db90249ad5a");
            resources.ApplyResources(this.dockPanelTournamentExplorer, "dockPanelTournamentExplorer");
            this.dockPanelTournamentExplorer.Name = "dockPanelTournamentExplorer";
            this.dockPanelTournamentExplorer.Tag = "2";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.tournamentObserver);
            resources.ApplyResources(this.dockPanel1_Container, "dockPanel1_Container");
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Tag = "1c";
            // 
            // tournamentObserver
            // 
            resources.ApplyResources(this.tournamentObserver, "tournamentObserver");
            this.tournamentObserver.Modified = false;
            this.tournamentObserver.Name = "tournamentObserver";
            // 
            // dockPanelPropertiesWindow
            // 
            this.dockPanelPropertiesWindow.Controls.Add(this.dockPanel3_Container);
            this.dockPanelPropertiesWindow.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockPanelPropertiesWindow.ID = new System.Guid("fbf20aeb-a78e-4beb-b362-0c79c44319a4");
            resources.ApplyResources(this.dockPanelPropertiesWindow, "dockPanelPropertiesWindow");
            this.dockPanelPropertiesWindow.Name = "dockPanelPropertiesWindow";
            this.dockPanelPropertiesWindow.Tag = "Properties";
            // 
            // dockPanel3_Container
            // 
            this.dockPanel3_Container.Controls.Add(this.propertiesObserver);
            resources.ApplyResources(this.dockPanel3_Container, "dockPanel3_Container");
            this.dockPanel3_Container.Name = "dockPanel3_Container";
            this.dockPanel3_Container.Tag = "3c";
            // 
            // propertiesObserver
            // 
            resources.ApplyResources(this.propertiesObserver, "propertiesObserver");
            this.propertiesObserver.Name = "propertiesObserver";
            // 
            // dockPanelOutputWindow
            // 
            this.dockPanelOutputWindow.Controls.Add(this.dockPanel2_Container);
            this.dockPanelOutputWindow.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            this.dockPanelOutputWindow.FloatVertical = true;
            this.dockPanelOutputWindow.ID = new System.Guid("a92fb137-dc86-40ed-bdd6-6a7a1bc46b05");
            resources.ApplyResources(this.dockPanelOutputWindow, "dockPanelOutputWindow");
            this.dockPanelOutputWindow.Name = "dockPanelOutputWindow";
            this.dockPanelOutputWindow.Tag = "1";
            // 
            // dockPanel2_Container
            // 
            this.dockPanel2_Container.Controls.Add(this.eventLogObserver);
            resources.ApplyResources(this.dockPanel2_Container, "dockPanel2_Container");
            this.dockPanel2_Container.Name = "dockPanel2_Container";
            this.dockPanel2_Container.Tag = "2c";
            // 
            // eventLogObserver
            // 
            resources.ApplyResources(this.eventLogObserver, "eventLogObserver");
            this.eventLogObserver.Name = "eventLogObserver";
            // 
            // imageCollection
            // 
            this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection.ImageStream")));
            this.imageCollection.Images.SetKeyName(31, "claim.png");
            this.imageCollection.Images.SetKeyName(32, "mail1.png");
            this.imageCollection.Images.SetKeyName(33, "cancel.png");
            this.imageCollection.Images.SetKeyName(34, "debug1.png");
            // 
            // barButtonAddExistingItem
            // 
            resources.ApplyResources(this.barButtonAddExistingItem, "barButtonAddExistingItem");
            this.barButtonAddExistingItem.Id = 45;
            this.barButtonAddExistingItem.ImageIndex = 21;
            this.barButtonAddExistingItem.Name = "barButtonAddExistingItem";
            this.barButtonAddExistingItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonAddExistingItem_ItemClick);
            // 
            // barSubItemAdd
            // 
            resources.ApplyResources(this.barSubItemAdd, "barSubItemAdd");
            this.barSubItemAdd.Id = 46;
            this.barSubItemAdd.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonAddExistingItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonAddNewItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonAddFolder, true)});
            this.barSubItemAdd.Name = "barSubItemAdd";
            // 
            // barButtonAddNewItem
            // 
            resources.ApplyResources(this.barButtonAddNewItem, "barButtonAddNewItem");
            this.barButtonAddNewItem.Id = 47;
            this.barButtonAddNewItem.ImageIndex = 23;
            this.barButtonAddNewItem.Name = "barButtonAddNewItem";
            this.barButtonAddNewItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonAddNewItem_ItemClick);
            // 
            // barButtonAddFolder
            // 
            resources.ApplyResources(this.barButtonAddFolder, "barButtonAddFolder");
            this.barButtonAddFolder.Id = 48;
            this.barButtonAddFolder.ImageIndex = 22;
            this.barButtonAddFolder.Name = "barButtonAddFolder";
            this.barButtonAddFolder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonAddFolder_ItemClick);
            // 
            // barButtonOpenItem
            // 
            resources.ApplyResources(this.barButtonOpenItem, "barButtonOpenItem");
            this.barButtonOpenItem.Id = 49;
            this.barButtonOpenItem.Name = "barButtonOpenItem";
            // 
            // barButtonItem3
            // 
            resources.ApplyResources(this.barButtonItem3, "barButtonItem3");
            this.barButtonItem3.Id = 53;
            this.barButtonItem3.Name = "barButtonItem3";
            // 
            // barCheckShowProperties
            // 
            resources.ApplyResources(this.barCheckShowProperties, "barCheckShowProperties");
            this.barCheckShowProperties.Checked = true;
            this.barCheckShowProperties.Id = 60;
            this.barCheckShowProperties.Name = "barCheckShowProperties";
            // 
            // xtraTabbedMdiManager
            // 
            this.xtraTabbedMdiManager.Images = this.imageCollection;
            this.xtraTabbedMdiManager.MdiParent = this;
            this.xtraTabbedMdiManager.PageRemoved += new DevExpress.XtraTabbedMdi.MdiTabPageEventHandler(this.xtraTabbedMdiManager_PageRemoved);
            this.xtraTabbedMdiManager.PageAdded += new DevExpress.XtraTabbedMdi.MdiTabPageEventHandler(this.xtraTabbedMdiManager_PageAdded);
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.dockPanelOutputWindow);
            this.Controls.Add(this.panelContainer1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IsMdiContainer = true;
            this.Name = "MainForm";
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuRecentTournament)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
            this.panelContainer1.ResumeLayout(false);
            this.dockPanelTournamentExplorer.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            this.dockPanelPropertiesWindow.ResumeLayout(false);
            this.dockPanel3_Container.ResumeLayout(false);
            this.dockPanelOutputWindow.ResumeLayout(false);
            this.dockPanel2_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabbedMdiManager)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar barToolBarFile;
        private DevExpress.XtraBars.Bar barMainMenu;
        private DevExpress.XtraBars.BarSubItem barSubItemFile;
        private DevExpress.XtraBars.BarButtonItem barButtonOpenFile;
        private DevExpress.XtraBars.BarButtonItem barButtonExit;
        private DevExpress.XtraBars.BarSubItem barSubItemEdit;
        private DevExpress.XtraBars.BarButtonItem barButtonCut;
        private DevExpress.XtraBars.BarButtonItem barButtonCopy;
        private DevExpress.XtraBars.BarButtonItem barButtonPaste;
        private DevExpress.XtraBars.BarButtonItem barButtonUndo;
        private DevExpress.XtraBars.BarButtonItem barButtonRedo;
        private DevExpress.XtraBars.BarButtonItem barButtonSelectAll;
        private DevExpress.XtraBars.BarSubItem barSubItemView;
        private DevExpress.XtraBars.BarCheckItem barCheckShowStatusBar;
        private DevExpress.XtraBars.BarSubItem barSubItemHelp;
        private DevExpress.XtraBars.BarButtonItem barButtonHelp;
        private DevExpress.XtraBars.Bar barStatusBar;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonAbout;
        private DevExpress.XtraBars.Docking.DockManager dockManager;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelOutputWindow;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel2_Container;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelTournamentExplorer;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelPropertiesWindow;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel3_Container;
        private DevExpress.XtraTabbedMdi.XtraTabbedMdiManager xtraTabbedMdiManager;
        private DevExpress.XtraBars.Bar barRunToolBar;
        private DevExpress.XtraBars.BarButtonItem barButtonRun;
        private DevExpress.XtraBars.BarButtonItem barButtonSave;
        private DevExpress.XtraBars.BarButtonItem barButtonSaveAll;
        private DevExpress.Utils.ImageCollection imageCollection;
        private DevExpress.XtraBars.BarMdiChildrenListItem barMdiChildrenListItem;
        private DevExpress.XtraBars.BarButtonItem barButtonSelectSkin;
        private DevExpress.XtraBars.BarSubItem barSubItemTools;
        private DevExpress.XtraBars.BarButtonItem barButtonCallsignInfo;
        private DevExpress.XtraBars.BarButtonItem barButtonDXCCRefBook;
        private DevExpress.XtraBars.BarButtonItem barButtonCompile;
        private DevExpress.XtraBars.BarButtonItem barButtonFindReplace;
        private DevExpress.XtraBars.BarButtonItem barButtonSaveAs;
        private DevExpress.XtraBars.BarButtonItem barButtonP150CRefBook;
        private DevExpress.XtraBars.BarButtonItem barButtonFind;
        private DevExpress.XtraBars.BarButtonItem barButtonFindNext;
        private DevExpress.XtraBars.BarButtonItem barButtonGoToLine;
        private DevExpress.XtraBars.BarSubItem barSubItemAdd;
        private DevExpress.XtraBars.BarButtonItem barButtonAddExistingItem;
        private DevExpress.XtraBars.BarButtonItem barButtonAddNewItem;
        private DevExpress.XtraBars.BarButtonItem barButtonAddFolder;
        private DevExpress.XtraBars.BarButtonItem barButtonOpenItem;
        private DevExpress.XtraBars.BarButtonItem barButtonExcludeItem;
        private DevExpress.XtraBars.BarButtonItem barButtonDeleteItem;
        private DevExpress.XtraBars.BarButtonItem barButtonProperties;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarStaticItem barStaticItem;
        private DevExpress.XtraBars.BarButtonItem barButtonClose;
        private DevExpress.XtraBars.BarButtonItem barButtonCloseTournament;
        private DevExpress.XtraBars.BarButtonItem barButtonQTHLocator;
        private DevExpress.XtraBars.BarCheckItem barCheckShowProperties;
        private DevExpress.XtraBars.BarButtonItem barButtonTournamentExplorer;
        private DevExpress.XtraBars.BarButtonItem barButtonViewOutput;
        private DevExpress.XtraBars.BarButtonItem barButtonPropertiesView;
        private DevExpress.XtraBars.Bar barViewToolBar;
        private ZENTALIO.TournamentTree.ObserverControl tournamentObserver;
        private ZENTALIO.Props.XPropertiesObserverControl propertiesObserver;
        private ZENTALIO.EventLog.EventLogObserverControl eventLogObserver;
        private DevExpress.XtraBars.BarButtonItem barButtonCreateUBN;
        private DevExpress.XtraBars.PopupMenu popupMenuRecentTournament;
        private DevExpress.XtraBars.BarListItem barListItemRecent;
        private DevExpress.XtraBars.BarButtonItem barButtonCTYRefBook;
        private DevExpress.XtraBars.BarButtonItem barButtonRegistration;
        private DevExpress.XtraBars.BarSubItem barSubItemUnregistered;
        private DevExpress.XtraBars.BarButtonItem barButtonNewProjectWizard;
        private DevExpress.XtraBars.BarButtonItem barButtonClearRecentProjects;
        private DevExpress.XtraBars.BarButtonItem barButtonHomePage;
        private DevExpress.XtraBars.BarSubItem barSubItemBuild;
        private DevExpress.XtraBars.BarButtonItem barButtonCreateProtocol;
        private DevExpress.XtraBars.BarEditItem barItemProgressBar;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar;
        private DevExpress.XtraBars.BarButtonItem barButtonCheckForUpdates;
        private DevExpress.XtraBars.BarButtonItem barButtonUpdatesAvailable;
        private DevExpress.XtraBars.Docking.DockPanel panelContainer1;
        private DevExpress.XtraBars.BarButtonItem barButtonWAERefBook;
        private DevExpress.XtraBars.BarButtonItem barButtonSetWindowSize;
        private DevExpress.XtraBars.BarSubItem barSubItemDebug;
        private DevExpress.XtraBars.BarButtonItem barButtonCreateClaim;
        private DevExpress.XtraBars.BarButtonItem barButtonSendByEMail;
        private DevExpress.XtraBars.BarButtonItem barButtonRussiaRegionRefBook;
        private DevExpress.XtraBars.BarSubItem barSubItemReferences;
        private DevExpress.XtraBars.BarButtonItem barButtonCancel;
    }
}
