namespace ZENTALIO.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("ZENTALIO.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string AboutForm_ApplicationLicenseEmpty {
            get { return ResourceManager.GetString("AboutForm_ApplicationLicenseEmpty", resourceCulture); }
        }

        internal static string AboutForm_ApplicationLicenseExpired {
            get { return ResourceManager.GetString("AboutForm_ApplicationLicenseExpired", resourceCulture); }
        }

        internal static string AboutForm_LicensedTo {
            get { return ResourceManager.GetString("AboutForm_LicensedTo", resourceCulture); }
        }

        internal static string AssembliesDescriptor_Common {
            get { return ResourceManager.GetString("AssembliesDescriptor_Common", resourceCulture); }
        }

        internal static string BatchJobForm_BatchJobComplete {
            get { return ResourceManager.GetString("BatchJobForm_BatchJobComplete", resourceCulture); }
        }

        internal static string BatchJobForm_BatchJobStopped {
            get { return ResourceManager.GetString("BatchJobForm_BatchJobStopped", resourceCulture); }
        }

        internal static string BatchJobForm_DestinationRequired {
            get { return ResourceManager.GetString("BatchJobForm_DestinationRequired", resourceCulture); }
        }

        internal static string BatchJobForm_JobCheckRequired {
            get { return ResourceManager.GetString("BatchJobForm_JobCheckRequired", resourceCulture); }
        }

        internal static string BatchJobForm_ProgressFmt {
            get { return ResourceManager.GetString("BatchJobForm_ProgressFmt", resourceCulture); }
        }

        internal static string BatchJobForm_SelectDestination {
            get { return ResourceManager.GetString("BatchJobForm_SelectDestination", resourceCulture); }
        }

        internal static string CabDataViewControl_NavTextStringFormat {
            get { return ResourceManager.GetString("CabDataViewControl_NavTextStringFormat", resourceCulture); }
        }

        internal static string CallsignInfoForm_CTY {
            get { return ResourceManager.GetString("CallsignInfoForm_CTY", resourceCulture); }
        }

        internal static string CallsignInfoForm_DXCC {
            get { return ResourceManager.GetString("CallsignInfoForm_DXCC", resourceCulture); }
        }

        internal static string CallsignInfoForm_EmptyCallsign {
            get { return ResourceManager.GetString("CallsignInfoForm_EmptyCallsign", resourceCulture); }
        }

        internal static string CallsignInfoForm_P150C {
            get { return ResourceManager.GetString("CallsignInfoForm_P150C", resourceCulture); }
        }

        internal static string CallsignInfoForm_RussiaRegion {
            get { return ResourceManager.GetString("CallsignInfoForm_RussiaRegion", resourceCulture); }
        }

        internal static string CallsignInfoForm_UnknownCTYentry {
            get { return ResourceManager.GetString("CallsignInfoForm_UnknownCTYentry", resourceCulture); }
        }

        internal static string CallsignInfoForm_UnknownCallsign {
            get { return ResourceManager.GetString("CallsignInfoForm_UnknownCallsign", resourceCulture); }
        }

        internal static string CallsignInfoForm_UnknownDXCCentry {
            get { return ResourceManager.GetString("CallsignInfoForm_UnknownDXCCentry", resourceCulture); }
        }

        internal static string CallsignInfoForm_UnknownP150Centry {
            get { return ResourceManager.GetString("CallsignInfoForm_UnknownP150Centry", resourceCulture); }
        }

        internal static string CallsignInfoForm_UnknownWAEentry {
            get { return ResourceManager.GetString("CallsignInfoForm_UnknownWAEentry", resourceCulture); }
        }

        internal static string CallsignInfoForm_UnknownWPXentry {
            get { return ResourceManager.GetString("CallsignInfoForm_UnknownWPXentry", resourceCulture); }
        }

        internal static string CallsignInfoForm_WAE {
            get { return ResourceManager.GetString("CallsignInfoForm_WAE", resourceCulture); }
        }

        internal static string CallsignInfoForm_WPX {
            get { return ResourceManager.GetString("CallsignInfoForm_WPX", resourceCulture); }
        }

        internal static string CheckLicenseFrame_InvalidLicense {
            get { return ResourceManager.GetString("CheckLicenseFrame_InvalidLicense", resourceCulture); }
        }

        internal static string CheckLicenseFrame_LicenseComplete {
            get { return ResourceManager.GetString("CheckLicenseFrame_LicenseComplete", resourceCulture); }
        }

        internal static string CreateMissingLogSelector_Loading_Msg {
            get { return ResourceManager.GetString("CreateMissingLogSelector_Loading_Msg", resourceCulture); }
        }

        internal static string CustomFileView_SaveDlg_Filter {
            get { return ResourceManager.GetString("CustomFileView_SaveDlg_Filter", resourceCulture); }
        }

        internal static string CustomFileView_SaveDlg_Title {
            get { return ResourceManager.GetString("CustomFileView_SaveDlg_Title", resourceCulture); }
        }

        internal static string CustomFileView_msg_SaveChanges {
            get { return ResourceManager.GetString("CustomFileView_msg_SaveChanges", resourceCulture); }
        }

        internal static string Defect_KnownBugsNotFound {
            get { return ResourceManager.GetString("Defect_KnownBugsNotFound", resourceCulture); }
        }

        internal static string EnterLicenseFrame_Msg_LicenseRequired {
            get { return ResourceManager.GetString("EnterLicenseFrame_Msg_LicenseRequired", resourceCulture); }
        }

        internal static string EnterLicenseFrame_OpenDlg_Filter {
            get { return ResourceManager.GetString("EnterLicenseFrame_OpenDlg_Filter", resourceCulture); }
        }

        internal static string EnterLicenseFrame_OpenDlg_Title {
            get { return ResourceManager.GetString("EnterLicenseFrame_OpenDlg_Title", resourceCulture); }
        }

        internal static string Find_FileOwner {
            get { return ResourceManager.GetString("Find_FileOwner", resourceCulture); }
        }

        internal static string Find_NotFound {
            get { return ResourceManager.GetString("Find_NotFound", resourceCulture); }
        }

        internal static string GetOwnerFrame_Msg_EMailRequired {
            get { return ResourceManager.GetString("GetOwnerFrame_Msg_EMailRequired", resourceCulture); }
        }

        internal static string GetOwnerFrame_Msg_FirstNameRequired {
            get { return ResourceManager.GetString("GetOwnerFrame_Msg_FirstNameRequired", resourceCulture); }
        }

        internal static string GetOwnerFrame_Msg_LastNameRequired {
            get { return ResourceManager.GetString("GetOwnerFrame_Msg_LastNameRequired", resourceCulture); }
        }

        internal static string InternetMail_MailSendingFailure {
            get { return ResourceManager.GetString("InternetMail_MailSendingFailure", resourceCulture); }
        }

        internal static string InternetMail_UndefinedMailTo {
            get { return ResourceManager.GetString("InternetMail_UndefinedMailTo", resourceCulture); }
        }

        internal static string InternetMail_UndefinedOutgoingMailServer_Host {
            get { return ResourceManager.GetString("InternetMail_UndefinedOutgoingMailServer_Host", resourceCulture); }
        }

        internal static string InternetMail_UndefinedOutgoingMailServer_Port {
            get { return ResourceManager.GetString("InternetMail_UndefinedOutgoingMailServer_Port", resourceCulture); }
        }

        internal static string LicenseEngine_LicensingRestriction {
            get { return ResourceManager.GetString("LicenseEngine_LicensingRestriction", resourceCulture); }
        }

        internal static string LicensingScenario_CheckLicenseFrame_Caption {
            get { return ResourceManager.GetString("LicensingScenario_CheckLicenseFrame_Caption", resourceCulture); }
        }

        internal static string LicensingScenario_EnterLicenseFrame_Caption {
            get { return ResourceManager.GetString("LicensingScenario_EnterLicenseFrame_Caption", resourceCulture); }
        }

        internal static string LicensingScenario_GetOwnerFrame_Caption {
            get { return ResourceManager.GetString("LicensingScenario_GetOwnerFrame_Caption", resourceCulture); }
        }

        internal static string LicensingScenario_RequestFrame_Caption {
            get { return ResourceManager.GetString("LicensingScenario_RequestFrame_Caption", resourceCulture); }
        }

        internal static string LicensingScenario_StartFrame_Caption {
            get { return ResourceManager.GetString("LicensingScenario_StartFrame_Caption", resourceCulture); }
        }

        internal static string MainForm_ApplicationLicenseEmpty {
            get { return ResourceManager.GetString("MainForm_ApplicationLicenseEmpty", resourceCulture); }
        }

        internal static string MainForm_ApplicationLicenseExpired {
            get { return ResourceManager.GetString("MainForm_ApplicationLicenseExpired", resourceCulture); }
        }

        internal static string MainForm_OpenDlg_Filter {
            get { return ResourceManager.GetString("MainForm_OpenDlg_Filter", resourceCulture); }
        }

        internal static string MainForm_OpenDlg_Title {
            get { return ResourceManager.GetString("MainForm_OpenDlg_Title", resourceCulture); }
        }

        internal static string MainForm_OpeningTournament_Msg {
            get { return ResourceManager.GetString("MainForm_OpeningTournament_Msg", resourceCulture); }
        }

        internal static string MainForm_RecentItem_FileNotFound {
            get { return ResourceManager.GetString("MainForm_RecentItem_FileNotFound", resourceCulture); }
        }

        internal static string MemberDataViewControl_UndefinedActionBox {
            get { return ResourceManager.GetString("MemberDataViewControl_UndefinedActionBox", resourceCulture); }
        }

        internal static string MemberDataViewControl_UndefinedActionEngine {
            get { return ResourceManager.GetString("MemberDataViewControl_UndefinedActionEngine", resourceCulture); }
        }

        internal static string MemberView_ConfirmateSortQSOByTime {
            get { return ResourceManager.GetString("MemberView_ConfirmateSortQSOByTime", resourceCulture); }
        }

        internal static string MemberView_FailureContentParsing {
            get { return ResourceManager.GetString("MemberView_FailureContentParsing", resourceCulture); }
        }

        internal static string MemberView_InvalidQSOIndexFmt {
            get { return ResourceManager.GetString("MemberView_InvalidQSOIndexFmt", resourceCulture); }
        }

        internal static string MemberView_ParserNotFound {
            get { return ResourceManager.GetString("MemberView_ParserNotFound", resourceCulture); }
        }

        internal static string MemberView_QSONotFound {
            get { return ResourceManager.GetString("MemberView_QSONotFound", resourceCulture); }
        }

        internal static string CabDataViewControl_UndefinedParser {
            get { return ResourceManager.GetString("CabDataViewControl_UndefinedParser", resourceCulture); }
        }

        internal static string NewModule_Open_Assembly_Filter {
            get { return ResourceManager.GetString("NewModule_Open_Assembly_Filter", resourceCulture); }
        }

        internal static string NewModule_Open_Assembly_Title {
            get { return ResourceManager.GetString("NewModule_Open_Assembly_Title", resourceCulture); }
        }

        internal static string NewModule_Open_Default_Filter {
            get { return ResourceManager.GetString("NewModule_Open_Default_Filter", resourceCulture); }
        }

        internal static string NewModule_Open_Default_Title {
            get { return ResourceManager.GetString("NewModule_Open_Default_Title", resourceCulture); }
        }

        internal static string NewModule_Open_SourceCodeCSharp_Filter {
            get { return ResourceManager.GetString("NewModule_Open_SourceCodeCSharp_Filter", resourceCulture); }
        }

        internal static string NewModule_Open_SourceCodeCSharp_Title {
            get { return ResourceManager.GetString("NewModule_Open_SourceCodeCSharp_Title", resourceCulture); }
        }

        internal static string NewModule_Open_SourceCodeVB_Filter {
            get { return ResourceManager.GetString("NewModule_Open_SourceCodeVB_Filter", resourceCulture); }
        }

        internal static string NewModule_Open_SourceCodeVB_Title {
            get { return ResourceManager.GetString("NewModule_Open_SourceCodeVB_Title", resourceCulture); }
        }

        internal static string NewProjectForm_ReplaceExistingFile {
            get { return ResourceManager.GetString("NewProjectForm_ReplaceExistingFile", resourceCulture); }
        }

        internal static string NewProjectForm_SelectLocation {
            get { return ResourceManager.GetString("NewProjectForm_SelectLocation", resourceCulture); }
        }

        internal static string NewProjectWizard_ProjectLocationFrame_FolderNameRequired {
            get { return ResourceManager.GetString("NewProjectWizard_ProjectLocationFrame_FolderNameRequired", resourceCulture); }
        }

        internal static string NewProjectWizard_ProjectLocationFrame_LocationRequired {
            get { return ResourceManager.GetString("NewProjectWizard_ProjectLocationFrame_LocationRequired", resourceCulture); }
        }

        internal static string NewProjectWizard_ProjectTitleFrame_TitleRequired {
            get { return ResourceManager.GetString("NewProjectWizard_ProjectTitleFrame_TitleRequired", resourceCulture); }
        }

        internal static string NewProjectWizard_RoundsSetupItemFrame_RoundsFmt {
            get { return ResourceManager.GetString("NewProjectWizard_RoundsSetupItemFrame_RoundsFmt", resourceCulture); }
        }

        internal static string NewProjectWizard_RoundsSetupItemFrame_StartsMustBeLessEnds {
            get { return ResourceManager.GetString("NewProjectWizard_RoundsSetupItemFrame_StartsMustBeLessEnds", resourceCulture); }
        }

        internal static string QTHLocator_InvalidFloatValue {
            get { return ResourceManager.GetString("QTHLocator_InvalidFloatValue", resourceCulture); }
        }

        internal static string QTHLocator_InvalidLocator {
            get { return ResourceManager.GetString("QTHLocator_InvalidLocator", resourceCulture); }
        }

        internal static string RefbookInfo_Fmt {
            get { return ResourceManager.GetString("RefbookInfo_Fmt", resourceCulture); }
        }

        internal static string ReportViewControl_BuildingReport {
            get { return ResourceManager.GetString("ReportViewControl_BuildingReport", resourceCulture); }
        }

        internal static string ReportViewControl_LicenseRestrictionApplied {
            get { return ResourceManager.GetString("ReportViewControl_LicenseRestrictionApplied", resourceCulture); }
        }

        internal static string ReportViewControl_ReportTimer_Fmt {
            get { return ResourceManager.GetString("ReportViewControl_ReportTimer_Fmt", resourceCulture); }
        }

        internal static string ReportViewControl_TimerBuild_Fmt {
            get { return ResourceManager.GetString("ReportViewControl_TimerBuild_Fmt", resourceCulture); }
        }

        internal static string ReportViewControl_TimerFinalization_Fmt {
            get { return ResourceManager.GetString("ReportViewControl_TimerFinalization_Fmt", resourceCulture); }
        }

        internal static string ReportViewControl_TimerInitialization_Fmt {
            get { return ResourceManager.GetString("ReportViewControl_TimerInitialization_Fmt", resourceCulture); }
        }

        internal static string ReportViewControl_TimerTotal_Fmt {
            get { return ResourceManager.GetString("ReportViewControl_TimerTotal_Fmt", resourceCulture); }
        }

        internal static string Repository_CommonAssemblies {
            get { return ResourceManager.GetString("Repository_CommonAssemblies", resourceCulture); }
        }

        internal static string StatForm_Continent_Fmt {
            get { return ResourceManager.GetString("StatForm_Continent_Fmt", resourceCulture); }
        }

        internal static string StatForm_Count_Fmt {
            get { return ResourceManager.GetString("StatForm_Count_Fmt", resourceCulture); }
        }

        internal static string StatForm_Country_Fmt {
            get { return ResourceManager.GetString("StatForm_Country_Fmt", resourceCulture); }
        }

        internal static string StatForm_ProcessCancelled {
            get { return ResourceManager.GetString("StatForm_ProcessCancelled", resourceCulture); }
        }

        internal static string StatForm_ProcessStarted {
            get { return ResourceManager.GetString("StatForm_ProcessStarted", resourceCulture); }
        }

        internal static string StatForm_QSO_Fmt {
            get { return ResourceManager.GetString("StatForm_QSO_Fmt", resourceCulture); }
        }

        internal static string TournamentObserver_BatchJobComplete {
            get { return ResourceManager.GetString("TournamentObserver_BatchJobComplete", resourceCulture); }
        }

        internal static string TournamentObserver_ConfirmOverwriteFile {
            get { return ResourceManager.GetString("TournamentObserver_ConfirmOverwriteFile", resourceCulture); }
        }

        internal static string TournamentObserver_ConfirmOverwriteNoteFile {
            get { return ResourceManager.GetString("TournamentObserver_ConfirmOverwriteNoteFile", resourceCulture); }
        }

        internal static string TournamentObserver_Confirm_DeleteChildItems {
            get { return ResourceManager.GetString("TournamentObserver_Confirm_DeleteChildItems", resourceCulture); }
        }

        internal static string TournamentObserver_Confirm_DeleteItem {
            get { return ResourceManager.GetString("TournamentObserver_Confirm_DeleteItem", resourceCulture); }
        }

        internal static string TournamentObserver_Confirm_ExcludeItem {
            get { return ResourceManager.GetString("TournamentObserver_Confirm_ExcludeItem", resourceCulture); }
        }

        internal static string TournamentObserver_FolderMembers {
            get { return ResourceManager.GetString("TournamentObserver_FolderMembers", resourceCulture); }
        }

        internal static string TournamentObserver_FolderModules {
            get { return ResourceManager.GetString("TournamentObserver_FolderModules", resourceCulture); }
        }

        internal static string TournamentObserver_FolderNotes {
            get { return ResourceManager.GetString("TournamentObserver_FolderNotes", resourceCulture); }
        }

        internal static string TournamentObserver_FolderParameters {
            get { return ResourceManager.GetString("TournamentObserver_FolderParameters", resourceCulture); }
        }

        internal static string TournamentObserver_FolderProperties {
            get { return ResourceManager.GetString("TournamentObserver_FolderProperties", resourceCulture); }
        }

        internal static string TournamentObserver_FolderSWLMembers {
            get { return ResourceManager.GetString("TournamentObserver_FolderSWLMembers", resourceCulture); }
        }

        internal static string TournamentObserver_GroupFolderAlreadyExists {
            get { return ResourceManager.GetString("TournamentObserver_GroupFolderAlreadyExists", resourceCulture); }
        }

        internal static string TournamentObserver_MemberNotFound {
            get { return ResourceManager.GetString("TournamentObserver_MemberNotFound", resourceCulture); }
        }

        internal static string TournamentObserver_OpenCBRDlg_Filter {
            get { return ResourceManager.GetString("TournamentObserver_OpenCBRDlg_Filter", resourceCulture); }
        }

        internal static string TournamentObserver_OpenCBRDlg_Title {
            get { return ResourceManager.GetString("TournamentObserver_OpenCBRDlg_Title", resourceCulture); }
        }

        internal static string TournamentObserver_OpenNoteDlg_Filter {
            get { return ResourceManager.GetString("TournamentObserver_OpenNoteDlg_Filter", resourceCulture); }
        }

        internal static string TournamentObserver_OpenNoteDlg_Title {
            get { return ResourceManager.GetString("TournamentObserver_OpenNoteDlg_Title", resourceCulture); }
        }

        internal static string TournamentObserver_SaveChanges {
            get { return ResourceManager.GetString("TournamentObserver_SaveChanges", resourceCulture); }
        }

        internal static string TournamentObserver_SetCategoryFilter {
            get { return ResourceManager.GetString("TournamentObserver_SetCategoryFilter", resourceCulture); }
        }

        internal static string TournamentObserver_StatisticsOfFolder {
            get { return ResourceManager.GetString("TournamentObserver_StatisticsOfFolder", resourceCulture); }
        }

        internal static string TournamentObserver_StatisticsOfTournament {
            get { return ResourceManager.GetString("TournamentObserver_StatisticsOfTournament", resourceCulture); }
        }

        internal static string UpdateDownloadForm_ConfirmOverwriteFmt {
            get { return ResourceManager.GetString("UpdateDownloadForm_ConfirmOverwriteFmt", resourceCulture); }
        }

        internal static string UpdateDownloadForm_DownloadComplete {
            get { return ResourceManager.GetString("UpdateDownloadForm_DownloadComplete", resourceCulture); }
        }

        internal static string UpdateDownloadForm_DownloadStopped {
            get { return ResourceManager.GetString("UpdateDownloadForm_DownloadStopped", resourceCulture); }
        }

        internal static string UpdateDownloadForm_ProgressFmt {
            get { return ResourceManager.GetString("UpdateDownloadForm_ProgressFmt", resourceCulture); }
        }

        internal static string UpdateDownloadForm_URLLabelFmt {
            get { return ResourceManager.GetString("UpdateDownloadForm_URLLabelFmt", resourceCulture); }
        }

        internal static string UpdateInfo_ConfirmInstallFmt {
            get { return ResourceManager.GetString("UpdateInfo_ConfirmInstallFmt", resourceCulture); }
        }

        internal static string UpdateInfo_NoUpdatesFmt {
            get { return ResourceManager.GetString("UpdateInfo_NoUpdatesFmt", resourceCulture); }
        }

        internal static string UpdateInfo_ServiceNotAvailable {
            get { return ResourceManager.GetString("UpdateInfo_ServiceNotAvailable", resourceCulture); }
        }

        internal static string UpdateInfo_UpdatesAvailableFmt {
            get { return ResourceManager.GetString("UpdateInfo_UpdatesAvailableFmt", resourceCulture); }
        }

        internal static string ViewChard_SelectText_Msg {
            get { return ResourceManager.GetString("ViewChard_SelectText_Msg", resourceCulture); }
        }

        internal static string Wizard_Finish {
            get { return ResourceManager.GetString("Wizard_Finish", resourceCulture); }
        }

        internal static string Wizard_Next {
            get { return ResourceManager.GetString("Wizard_Next", resourceCulture); }
        }

        internal static string Wizard_Run {
            get { return ResourceManager.GetString("Wizard_Run", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap _params {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("_params", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap build {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("build", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap cancel {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("cancel", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap claim {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("claim", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap classlibrary {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("classlibrary", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap edit_copy {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("edit_copy", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap folder_close {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("folder_close", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap folder_link {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("folder_link", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap folder_open {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("folder_open", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap folder_props_close {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("folder_props_close", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap folder_props_open {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("folder_props_open", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap folder_ref_close {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("folder_ref_close", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap folder_ref_open {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("folder_ref_open", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap get_latest {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("get_latest", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap mail_32 {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("mail_32", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap member {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("member", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap members {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("members", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap module_active {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("module_active", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap module_asmbl32 {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("module_asmbl32", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap module_cs {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("module_cs", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap module_inactive {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("module_inactive", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap module_vb {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("module_vb", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap modules {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("modules", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap modules_32 {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("modules_32", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap props_settings {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("props_settings", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap ref_item {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ref_item", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap ref_item_inactive {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ref_item_inactive", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap report {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("report", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap reports {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("reports", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap tournament {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("tournament", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap ubn_create {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ubn_create", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap ubn_view {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ubn_view", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap unavailable_file {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("unavailable_file", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap unavailable_folder {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("unavailable_folder", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap warning {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("warning", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap wizard {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("wizard", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap zentalio {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("zentalio", resourceCulture); }
        }

        internal static string NewProjectWizard_Caption {
            get { return ResourceManager.GetString("NewProjectWizard_Caption", resourceCulture); }
        }

        internal static string NewProjectWizard_ProjectTitleFrame_Caption {
            get { return ResourceManager.GetString("NewProjectWizard_ProjectTitleFrame_Caption", resourceCulture); }
        }

        internal static string NewProjectWizard_ProjectLocationFrame_Caption {
            get { return ResourceManager.GetString("NewProjectWizard_ProjectLocationFrame_Caption", resourceCulture); }
        }

        internal static string NewProjectWizard_RoundsSetupItemFrame_Caption {
            get { return ResourceManager.GetString("NewProjectWizard_RoundsSetupItemFrame_Caption", resourceCulture); }
        }

        internal static string NewProjectWizard_TimeDiffSetupItemFrame_Caption {
            get { return ResourceManager.GetString("NewProjectWizard_TimeDiffSetupItemFrame_Caption", resourceCulture); }
        }

        internal static string NewProjectWizard_GroupsTemplateFrame_Caption {
            get { return ResourceManager.GetString("NewProjectWizard_GroupsTemplateFrame_Caption", resourceCulture); }
        }

        internal static string NewProjectWizard_ApproveMissingSetupItemFrame_Caption {
            get { return ResourceManager.GetString("NewProjectWizard_ApproveMissingSetupItemFrame_Caption", resourceCulture); }
        }

        internal static string NewProjectWizard_ApprovePartnerMistakesSetupItemFrame_Caption {
            get { return ResourceManager.GetString("NewProjectWizard_ApprovePartnerMistakesSetupItemFrame_Caption", resourceCulture); }
        }
    }
}
