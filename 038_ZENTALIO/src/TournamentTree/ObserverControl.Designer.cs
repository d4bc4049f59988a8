namespace ZENTALIO.TournamentTree
{
	partial class ObserverControl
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

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObserverControl));
			this.treeView = new System.Windows.Forms.TreeView();
			this.barManager = new DevExpress.XtraBars.BarManager(this.components);
			this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
			this.barButtonOpen = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonAddNewFolder = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonAddExistingMemberFile = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonAddModule = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonAddNote = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonAddFolderLink = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonFindMember = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonFindMentions = new DevExpress.XtraBars.BarButtonItem();
			this.barSubItemReport = new DevExpress.XtraBars.BarSubItem();
			this.barReportScores = new DevExpress.XtraBars.BarButtonItem();
			this.barReportClubChamp = new DevExpress.XtraBars.BarButtonItem();
			this.barReportMissings = new DevExpress.XtraBars.BarButtonItem();
			this.barReportMembers = new DevExpress.XtraBars.BarButtonItem();
			this.barReportBugs = new DevExpress.XtraBars.BarButtonItem();
			this.barListCustomReports = new DevExpress.XtraBars.BarListItem();
			this.barSubItemAction = new DevExpress.XtraBars.BarSubItem();
			this.barButtonOpenWithExplorer = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonOpenWithAssociateProgram = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonMoveTo = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonCopyTo = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonClearFolder = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonExclude = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonSetCategoryFilter = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonBatchJob = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonCategorize = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonCreateMissingFile = new DevExpress.XtraBars.BarButtonItem();
			this.barListCustomActions = new DevExpress.XtraBars.BarListItem();
			this.barButtonDelete = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonExpandAll = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonCollapse = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonStatistics = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonProperties = new DevExpress.XtraBars.BarButtonItem();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
			((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
			this.SuspendLayout();
			// 
			// treeView
			// 
			this.treeView.AccessibleDescription = null;
			this.treeView.AccessibleName = null;
			this.treeView.AllowDrop = true;
			resources.ApplyResources(this.treeView, "treeView");
			this.treeView.BackgroundImage = null;
			this.treeView.Font = null;
			this.treeView.FullRowSelect = true;
			this.treeView.HideSelection = false;
			this.treeView.Name = "treeView";
			this.barManager.SetPopupContextMenu(this.treeView, this.popupMenu);
			this.treeView.ShowRootLines = false;
			this.treeView.DoubleClick += new System.EventHandler(this.treeView_DoubleClick);
			this.treeView.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeView_DragDrop);
			this.treeView.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeView_DragEnter);
			this.treeView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeView_KeyDown);
			// 
			// barManager
			// 
			this.barManager.DockControls.Add(this.barDockControlTop);
			this.barManager.DockControls.Add(this.barDockControlBottom);
			this.barManager.DockControls.Add(this.barDockControlLeft);
			this.barManager.DockControls.Add(this.barDockControlRight);
			this.barManager.Form = this;
			this.barManager.Images = this.imageCollection;
			this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
				this.barButtonOpen,
				this.barButtonAddNewFolder,
				this.barButtonExclude,
				this.barButtonDelete,
				this.barButtonProperties,
				this.barButtonAddExistingMemberFile,
				this.barButtonAddModule,
				this.barButtonOpenWithExplorer,
				this.barSubItemReport,
				this.barReportScores,
				this.barReportMissings,
				this.barButtonExpandAll,
				this.barButtonCollapse,
				this.barReportMembers,
				this.barListCustomReports,
				this.barButtonFindMember,
				this.barButtonClearFolder,
				this.barSubItemAction,
				this.barButtonSetCategoryFilter,
				this.barListCustomActions,
				this.barButtonAddNote,
				this.barButtonOpenWithAssociateProgram,
				this.barButtonCategorize,
				this.barButtonFindMentions,
				this.barButtonAddFolderLink,
				this.barButtonMoveTo,
				this.barButtonCopyTo,
				this.barButtonStatistics,
				this.barButtonBatchJob,
				this.barButtonCreateMissingFile,
				this.barReportBugs,
				this.barReportClubChamp});
			this.barManager.MaxItemId = 42;
			// 
			// popupMenu
			// 
			this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonOpen),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonAddNewFolder, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonAddExistingMemberFile),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonAddModule),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonAddNote),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonAddFolderLink, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonFindMember, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonFindMentions),
				new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemReport, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemAction, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonDelete, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonExpandAll, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonCollapse),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonStatistics, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonProperties, true)});
			this.popupMenu.Manager = this.barManager;
			this.popupMenu.Name = "popupMenu";
			this.popupMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenu_BeforePopup);
			// 
			// barButtonOpen
			// 
			this.barButtonOpen.AccessibleDescription = null;
			this.barButtonOpen.AccessibleName = null;
			this.barButtonOpen.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.barButtonOpen.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.barButtonOpen, "barButtonOpen");
			this.barButtonOpen.Id = 2;
			this.barButtonOpen.Name = "barButtonOpen";
			this.barButtonOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonOpen_ItemClick);
			// 
			// barButtonAddNewFolder
			// 
			this.barButtonAddNewFolder.AccessibleDescription = null;
			this.barButtonAddNewFolder.AccessibleName = null;
			resources.ApplyResources(this.barButtonAddNewFolder, "barButtonAddNewFolder");
			this.barButtonAddNewFolder.Id = 6;
			this.barButtonAddNewFolder.ImageIndex = 4;
			this.barButtonAddNewFolder.Name = "barButtonAddNewFolder";
			this.barButtonAddNewFolder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonAddNewFolder_ItemClick);
			// 
			// barButtonAddExistingMemberFile
			// 
			this.barButtonAddExistingMemberFile.AccessibleDescription = null;
			this.barButtonAddExistingMemberFile.AccessibleName = null;
			resources.ApplyResources(this.barButtonAddExistingMemberFile, "barButtonAddExistingMemberFile");
			this.barButtonAddExistingMemberFile.Id = 12;
			this.barButtonAddExistingMemberFile.ImageIndex = 8;
			this.barButtonAddExistingMemberFile.Name = "barButtonAddExistingMemberFile";
			this.barButtonAddExistingMemberFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonAddExistingMember_ItemClick);
			// 
			// barButtonAddModule
			// 
			this.barButtonAddModule.AccessibleDescription = null;
			this.barButtonAddModule.AccessibleName = null;
			resources.ApplyResources(this.barButtonAddModule, "barButtonAddModule");
			this.barButtonAddModule.Id = 13;
			this.barButtonAddModule.ImageIndex = 12;
			this.barButtonAddModule.Name = "barButtonAddModule";
			this.barButtonAddModule.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonAddModule_ItemClick);
			// 
			// barButtonAddNote
			// 
			this.barButtonAddNote.AccessibleDescription = null;
			this.barButtonAddNote.AccessibleName = null;
			resources.ApplyResources(this.barButtonAddNote, "barButtonAddNote");
			this.barButtonAddNote.Id = 29;
			this.barButtonAddNote.ImageIndex = 10;
			this.barButtonAddNote.Name = "barButtonAddNote";
			this.barButtonAddNote.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonAddNote_ItemClick);
			// 
			// barButtonAddFolderLink
			// 
			this.barButtonAddFolderLink.AccessibleDescription = null;
			this.barButtonAddFolderLink.AccessibleName = null;
			resources.ApplyResources(this.barButtonAddFolderLink, "barButtonAddFolderLink");
			this.barButtonAddFolderLink.Id = 33;
			this.barButtonAddFolderLink.ImageIndex = 21;
			this.barButtonAddFolderLink.Name = "barButtonAddFolderLink";
			this.barButtonAddFolderLink.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonAddFolderLink_ItemClick);
			// 
			// barButtonFindMember
			// 
			this.barButtonFindMember.AccessibleDescription = null;
			this.barButtonFindMember.AccessibleName = null;
			resources.ApplyResources(this.barButtonFindMember, "barButtonFindMember");
			this.barButtonFindMember.Id = 23;
			this.barButtonFindMember.ImageIndex = 15;
			this.barButtonFindMember.Name = "barButtonFindMember";
			this.barButtonFindMember.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonFindMember_ItemClick);
			// 
			// barButtonFindMentions
			// 
			this.barButtonFindMentions.AccessibleDescription = null;
			this.barButtonFindMentions.AccessibleName = null;
			resources.ApplyResources(this.barButtonFindMentions, "barButtonFindMentions");
			this.barButtonFindMentions.Id = 32;
			this.barButtonFindMentions.Name = "barButtonFindMentions";
			this.barButtonFindMentions.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonFindMentions_ItemClick);
			// 
			// barSubItemReport
			// 
			this.barSubItemReport.AccessibleDescription = null;
			this.barSubItemReport.AccessibleName = null;
			resources.ApplyResources(this.barSubItemReport, "barSubItemReport");
			this.barSubItemReport.Id = 16;
			this.barSubItemReport.ImageIndex = 19;
			this.barSubItemReport.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(this.barReportScores),
				new DevExpress.XtraBars.LinkPersistInfo(this.barReportClubChamp),
				new DevExpress.XtraBars.LinkPersistInfo(this.barReportMissings, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.barReportMembers),
				new DevExpress.XtraBars.LinkPersistInfo(this.barReportBugs),
				new DevExpress.XtraBars.LinkPersistInfo(this.barListCustomReports, true)});
			this.barSubItemReport.Name = "barSubItemReport";
			// 
			// barReportScores
			// 
			this.barReportScores.AccessibleDescription = null;
			this.barReportScores.AccessibleName = null;
			resources.ApplyResources(this.barReportScores, "barReportScores");
			this.barReportScores.Id = 17;
			this.barReportScores.Name = "barReportScores";
			this.barReportScores.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barReportScores_ItemClick);
			// 
			// barReportClubChamp
			// 
			this.barReportClubChamp.AccessibleDescription = null;
			this.barReportClubChamp.AccessibleName = null;
			resources.ApplyResources(this.barReportClubChamp, "barReportClubChamp");
			this.barReportClubChamp.Id = 41;
			this.barReportClubChamp.Name = "barReportClubChamp";
			this.barReportClubChamp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barReportClubChamp_ItemClick);
			// 
			// barReportMissings
			// 
			this.barReportMissings.AccessibleDescription = null;
			this.barReportMissings.AccessibleName = null;
			resources.ApplyResources(this.barReportMissings, "barReportMissings");
			this.barReportMissings.Id = 18;
			this.barReportMissings.Name = "barReportMissings";
			this.barReportMissings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barReportMissings_ItemClick);
			// 
			// barReportMembers
			// 
			this.barReportMembers.AccessibleDescription = null;
			this.barReportMembers.AccessibleName = null;
			resources.ApplyResources(this.barReportMembers, "barReportMembers");
			this.barReportMembers.Id = 21;
			this.barReportMembers.Name = "barReportMembers";
			this.barReportMembers.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barReportMembers_ItemClick);
			// 
			// barReportBugs
			// 
			this.barReportBugs.AccessibleDescription = null;
			this.barReportBugs.AccessibleName = null;
			resources.ApplyResources(this.barReportBugs, "barReportBugs");
			this.barReportBugs.Id = 40;
			this.barReportBugs.Name = "barReportBugs";
			this.barReportBugs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barReportBugs_ItemClick);
			// 
			// barListCustomReports
			// 
			this.barListCustomReports.AccessibleDescription = null;
			this.barListCustomReports.AccessibleName = null;
			resources.ApplyResources(this.barListCustomReports, "barListCustomReports");
			this.barListCustomReports.Id = 22;
			this.barListCustomReports.Name = "barListCustomReports";
			this.barListCustomReports.ShowNumbers = true;
			this.barListCustomReports.ListItemClick += new DevExpress.XtraBars.ListItemClickEventHandler(this.barListCustomReports_ListItemClick);
			// 
			// barSubItemAction
			// 
			this.barSubItemAction.AccessibleDescription = null;
			this.barSubItemAction.AccessibleName = null;
			resources.ApplyResources(this.barSubItemAction, "barSubItemAction");
			this.barSubItemAction.Id = 25;
			this.barSubItemAction.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonOpenWithExplorer),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonOpenWithAssociateProgram),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonMoveTo, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonCopyTo),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonClearFolder, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonExclude),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonSetCategoryFilter, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonBatchJob, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonCategorize),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonCreateMissingFile),
				new DevExpress.XtraBars.LinkPersistInfo(this.barListCustomActions, true)});
			this.barSubItemAction.Name = "barSubItemAction";
			// 
			// barButtonOpenWithExplorer
			// 
			this.barButtonOpenWithExplorer.AccessibleDescription = null;
			this.barButtonOpenWithExplorer.AccessibleName = null;
			resources.ApplyResources(this.barButtonOpenWithExplorer, "barButtonOpenWithExplorer");
			this.barButtonOpenWithExplorer.Id = 15;
			this.barButtonOpenWithExplorer.ImageIndex = 11;
			this.barButtonOpenWithExplorer.Name = "barButtonOpenWithExplorer";
			this.barButtonOpenWithExplorer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonOpenWithExplorer_ItemClick);
			// 
			// barButtonOpenWithAssociateProgram
			// 
			this.barButtonOpenWithAssociateProgram.AccessibleDescription = null;
			this.barButtonOpenWithAssociateProgram.AccessibleName = null;
			resources.ApplyResources(this.barButtonOpenWithAssociateProgram, "barButtonOpenWithAssociateProgram");
			this.barButtonOpenWithAssociateProgram.Id = 30;
			this.barButtonOpenWithAssociateProgram.Name = "barButtonOpenWithAssociateProgram";
			this.barButtonOpenWithAssociateProgram.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonOpenWithAssociateProgram_ItemClick);
			// 
			// barButtonMoveTo
			// 
			this.barButtonMoveTo.AccessibleDescription = null;
			this.barButtonMoveTo.AccessibleName = null;
			resources.ApplyResources(this.barButtonMoveTo, "barButtonMoveTo");
			this.barButtonMoveTo.Id = 35;
			this.barButtonMoveTo.Name = "barButtonMoveTo";
			this.barButtonMoveTo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonMoveTo_ItemClick);
			// 
			// barButtonCopyTo
			// 
			this.barButtonCopyTo.AccessibleDescription = null;
			this.barButtonCopyTo.AccessibleName = null;
			resources.ApplyResources(this.barButtonCopyTo, "barButtonCopyTo");
			this.barButtonCopyTo.Id = 36;
			this.barButtonCopyTo.Name = "barButtonCopyTo";
			this.barButtonCopyTo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonCopyTo_ItemClick);
			// 
			// barButtonClearFolder
			// 
			this.barButtonClearFolder.AccessibleDescription = null;
			this.barButtonClearFolder.AccessibleName = null;
			resources.ApplyResources(this.barButtonClearFolder, "barButtonClearFolder");
			this.barButtonClearFolder.Id = 24;
			this.barButtonClearFolder.ImageIndex = 16;
			this.barButtonClearFolder.Name = "barButtonClearFolder";
			this.barButtonClearFolder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonClearFolder_ItemClick);
			// 
			// barButtonExclude
			// 
			this.barButtonExclude.AccessibleDescription = null;
			this.barButtonExclude.AccessibleName = null;
			resources.ApplyResources(this.barButtonExclude, "barButtonExclude");
			this.barButtonExclude.Id = 8;
			this.barButtonExclude.ImageIndex = 5;
			this.barButtonExclude.Name = "barButtonExclude";
			this.barButtonExclude.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonExclude_ItemClick);
			// 
			// barButtonSetCategoryFilter
			// 
			this.barButtonSetCategoryFilter.AccessibleDescription = null;
			this.barButtonSetCategoryFilter.AccessibleName = null;
			resources.ApplyResources(this.barButtonSetCategoryFilter, "barButtonSetCategoryFilter");
			this.barButtonSetCategoryFilter.Id = 26;
			this.barButtonSetCategoryFilter.ImageIndex = 17;
			this.barButtonSetCategoryFilter.Name = "barButtonSetCategoryFilter";
			this.barButtonSetCategoryFilter.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonSetCategoryFilter_ItemClick);
			// 
			// barButtonBatchJob
			// 
			this.barButtonBatchJob.AccessibleDescription = null;
			this.barButtonBatchJob.AccessibleName = null;
			resources.ApplyResources(this.barButtonBatchJob, "barButtonBatchJob");
			this.barButtonBatchJob.Id = 38;
			this.barButtonBatchJob.ImageIndex = 1;
			this.barButtonBatchJob.Name = "barButtonBatchJob";
			this.barButtonBatchJob.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonBatchJob_ItemClick);
			// 
			// barButtonCategorize
			// 
			this.barButtonCategorize.AccessibleDescription = null;
			this.barButtonCategorize.AccessibleName = null;
			resources.ApplyResources(this.barButtonCategorize, "barButtonCategorize");
			this.barButtonCategorize.Id = 31;
			this.barButtonCategorize.ImageIndex = 20;
			this.barButtonCategorize.Name = "barButtonCategorize";
			this.barButtonCategorize.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonCategorize_ItemClick);
			// 
			// barButtonCreateMissingFile
			// 
			this.barButtonCreateMissingFile.AccessibleDescription = null;
			this.barButtonCreateMissingFile.AccessibleName = null;
			resources.ApplyResources(this.barButtonCreateMissingFile, "barButtonCreateMissingFile");
			this.barButtonCreateMissingFile.Id = 39;
			this.barButtonCreateMissingFile.ImageIndex = 22;
			this.barButtonCreateMissingFile.Name = "barButtonCreateMissingFile";
			this.barButtonCreateMissingFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonCreateMissingFile_ItemClick);
			// 
			// barListCustomActions
			// 
			this.barListCustomActions.AccessibleDescription = null;
			this.barListCustomActions.AccessibleName = null;
			resources.ApplyResources(this.barListCustomActions, "barListCustomActions");
			this.barListCustomActions.Id = 27;
			this.barListCustomActions.Name = "barListCustomActions";
			this.barListCustomActions.ShowNumbers = true;
			this.barListCustomActions.ListItemClick += new DevExpress.XtraBars.ListItemClickEventHandler(this.barListCustomActions_ListItemClick);
			// 
			// barButtonDelete
			// 
			this.barButtonDelete.AccessibleDescription = null;
			this.barButtonDelete.AccessibleName = null;
			resources.ApplyResources(this.barButtonDelete, "barButtonDelete");
			this.barButtonDelete.Id = 9;
			this.barButtonDelete.ImageIndex = 6;
			this.barButtonDelete.Name = "barButtonDelete";
			this.barButtonDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonDelete_ItemClick);
			// 
			// barButtonExpandAll
			// 
			this.barButtonExpandAll.AccessibleDescription = null;
			this.barButtonExpandAll.AccessibleName = null;
			resources.ApplyResources(this.barButtonExpandAll, "barButtonExpandAll");
			this.barButtonExpandAll.Id = 19;
			this.barButtonExpandAll.Name = "barButtonExpandAll";
			this.barButtonExpandAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonExpandAll_ItemClick);
			// 
			// barButtonCollapse
			// 
			this.barButtonCollapse.AccessibleDescription = null;
			this.barButtonCollapse.AccessibleName = null;
			resources.ApplyResources(this.barButtonCollapse, "barButtonCollapse");
			this.barButtonCollapse.Id = 20;
			this.barButtonCollapse.Name = "barButtonCollapse";
			this.barButtonCollapse.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonCollapse_ItemClick);
			// 
			// barButtonStatistics
			// 
			this.barButtonStatistics.AccessibleDescription = null;
			this.barButtonStatistics.AccessibleName = null;
			resources.ApplyResources(this.barButtonStatistics, "barButtonStatistics");
			this.barButtonStatistics.Id = 37;
			this.barButtonStatistics.ImageIndex = 18;
			this.barButtonStatistics.Name = "barButtonStatistics";
			this.barButtonStatistics.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonStatistics_ItemClick);
			// 
			// barButtonProperties
			// 
			this.barButtonProperties.AccessibleDescription = null;
			this.barButtonProperties.AccessibleName = null;
			resources.ApplyResources(this.barButtonProperties, "barButtonProperties");
			this.barButtonProperties.Id = 10;
			this.barButtonProperties.ImageIndex = 7;
			this.barButtonProperties.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F11);
			this.barButtonProperties.Name = "barButtonProperties";
			this.barButtonProperties.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonProperties_ItemClick);
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.AccessibleDescription = null;
			this.barDockControlTop.AccessibleName = null;
			resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
			this.barDockControlTop.Font = null;
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.AccessibleDescription = null;
			this.barDockControlBottom.AccessibleName = null;
			resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
			this.barDockControlBottom.Font = null;
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.AccessibleDescription = null;
			this.barDockControlLeft.AccessibleName = null;
			resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
			this.barDockControlLeft.Font = null;
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.AccessibleDescription = null;
			this.barDockControlRight.AccessibleName = null;
			resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
			this.barDockControlRight.Font = null;
			// 
			// imageCollection
			// 
			this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection.ImageStream")));
			this.imageCollection.Images.SetKeyName(16, "clear_items.png");
			this.imageCollection.Images.SetKeyName(17, "qso_filter.png");
			this.imageCollection.Images.SetKeyName(18, "countm.png");
			this.imageCollection.Images.SetKeyName(19, "reports2.png");
			this.imageCollection.Images.SetKeyName(20, "categorize.png");
			this.imageCollection.Images.SetKeyName(21, "folder_link.png");
			this.imageCollection.Images.SetKeyName(22, "create_file1.png");
			// 
			// ObserverControl
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.treeView);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Font = null;
			this.Name = "ObserverControl";
			((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.TreeView treeView;
		private DevExpress.XtraBars.BarManager barManager;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.PopupMenu popupMenu;
		private DevExpress.Utils.ImageCollection imageCollection;
		private DevExpress.XtraBars.BarButtonItem barButtonOpen;
		private DevExpress.XtraBars.BarButtonItem barButtonAddNewFolder;
		private DevExpress.XtraBars.BarButtonItem barButtonExclude;
		private DevExpress.XtraBars.BarButtonItem barButtonDelete;
		private DevExpress.XtraBars.BarButtonItem barButtonProperties;
		private DevExpress.XtraBars.BarButtonItem barButtonAddExistingMemberFile;
		private DevExpress.XtraBars.BarButtonItem barButtonAddModule;
		private DevExpress.XtraBars.BarButtonItem barButtonOpenWithExplorer;
		private DevExpress.XtraBars.BarSubItem barSubItemReport;
		private DevExpress.XtraBars.BarButtonItem barReportScores;
		private DevExpress.XtraBars.BarButtonItem barReportMissings;
		private DevExpress.XtraBars.BarButtonItem barButtonExpandAll;
		private DevExpress.XtraBars.BarButtonItem barButtonCollapse;
		private DevExpress.XtraBars.BarButtonItem barReportMembers;
		private DevExpress.XtraBars.BarListItem barListCustomReports;
		private DevExpress.XtraBars.BarButtonItem barButtonFindMember;
		private DevExpress.XtraBars.BarButtonItem barButtonClearFolder;
		private DevExpress.XtraBars.BarSubItem barSubItemAction;
		private DevExpress.XtraBars.BarButtonItem barButtonSetCategoryFilter;
		private DevExpress.XtraBars.BarListItem barListCustomActions;
		private DevExpress.XtraBars.BarButtonItem barButtonAddNote;
		private DevExpress.XtraBars.BarButtonItem barButtonOpenWithAssociateProgram;
		private DevExpress.XtraBars.BarButtonItem barButtonCategorize;
		private DevExpress.XtraBars.BarButtonItem barButtonFindMentions;
		private DevExpress.XtraBars.BarButtonItem barButtonAddFolderLink;
		private DevExpress.XtraBars.BarButtonItem barButtonMoveTo;
		private DevExpress.XtraBars.BarButtonItem barButtonCopyTo;
		private DevExpress.XtraBars.BarButtonItem barButtonStatistics;
		private DevExpress.XtraBars.BarButtonItem barButtonBatchJob;
		private DevExpress.XtraBars.BarButtonItem barButtonCreateMissingFile;
		private DevExpress.XtraBars.BarButtonItem barReportBugs;
		private DevExpress.XtraBars.BarButtonItem barReportClubChamp;
	}
}
