namespace ZENTALIO.Core.Properties {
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
                    resourceMan = new global::System.Resources.ResourceManager("ZENTALIO.Core.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string ActionDiagnose_UndefinedReferee {
            get { return ResourceManager.GetString("ActionDiagnose_UndefinedReferee", resourceCulture); }
        }

        internal static string ActionDiagnose_UndefinedPartnerCallsign {
            get { return ResourceManager.GetString("ActionDiagnose_UndefinedPartnerCallsign", resourceCulture); }
        }

        internal static string Common_Minutes {
            get { return ResourceManager.GetString("Common_Minutes", resourceCulture); }
        }

        internal static string Defect_QSONotFound {
            get { return ResourceManager.GetString("Defect_QSONotFound", resourceCulture); }
        }

        internal static string Defect_TagIsAbsence {
            get { return ResourceManager.GetString("Defect_TagIsAbsence", resourceCulture); }
        }

        internal static string InvalidXMLStructureQSOTournament {
            get { return ResourceManager.GetString("InvalidXMLStructureQSOTournament", resourceCulture); }
        }

        internal static string InvalidXMLStructureRussiaRegions {
            get { return ResourceManager.GetString("InvalidXMLStructureRussiaRegions", resourceCulture); }
        }

        internal static string InvalidXMLStructureWAE {
            get { return ResourceManager.GetString("InvalidXMLStructureWAE", resourceCulture); }
        }

        internal static string InvalidXMLStructureTournament {
            get { return ResourceManager.GetString("InvalidXMLStructureTournament", resourceCulture); }
        }

        internal static string ModuleKindName_Assembly {
            get { return ResourceManager.GetString("ModuleKindName_Assembly", resourceCulture); }
        }

        internal static string ModuleKindName_CommonAssembly {
            get { return ResourceManager.GetString("ModuleKindName_CommonAssembly", resourceCulture); }
        }

        internal static string ModuleKindName_SourceCodeCSharp {
            get { return ResourceManager.GetString("ModuleKindName_SourceCodeCSharp", resourceCulture); }
        }

        internal static string ModuleKindName_SourceCodeVB {
            get { return ResourceManager.GetString("ModuleKindName_SourceCodeVB", resourceCulture); }
        }

        internal static string ModuleRoleName_ActionFactory {
            get { return ResourceManager.GetString("ModuleRoleName_ActionFactory", resourceCulture); }
        }

        internal static string ParserDiagnose_DuplicateHeaderTag {
            get { return ResourceManager.GetString("ParserDiagnose_DuplicateHeaderTag", resourceCulture); }
        }

        internal static string ParserDiagnose_ExceedingFields {
            get { return ResourceManager.GetString("ParserDiagnose_ExceedingFields", resourceCulture); }
        }

        internal static string ParserDiagnose_MissingMandatoryHeaderTag {
            get { return ResourceManager.GetString("ParserDiagnose_MissingMandatoryHeaderTag", resourceCulture); }
        }

        internal static string ParserDiagnose_NotEnoughFields {
            get { return ResourceManager.GetString("ParserDiagnose_NotEnoughFields", resourceCulture); }
        }

        internal static string ParserDiagnose_QSONotFound {
            get { return ResourceManager.GetString("ParserDiagnose_QSONotFound", resourceCulture); }
        }

        internal static string ReportKind_Bugreport {
            get { return ResourceManager.GetString("ReportKind_Bugreport", resourceCulture); }
        }

        internal static string ReportKind_ClubChamp {
            get { return ResourceManager.GetString("ReportKind_ClubChamp", resourceCulture); }
        }

        internal static string ReportKind_Custom {
            get { return ResourceManager.GetString("ReportKind_Custom", resourceCulture); }
        }

        internal static string ReportKind_Members {
            get { return ResourceManager.GetString("ReportKind_Members", resourceCulture); }
        }

        internal static string ReportKind_MissingFiles {
            get { return ResourceManager.GetString("ReportKind_MissingFiles", resourceCulture); }
        }

        internal static string ReportKind_Scores {
            get { return ResourceManager.GetString("ReportKind_Scores", resourceCulture); }
        }

        internal static string Report_AllMembers {
            get { return ResourceManager.GetString("Report_AllMembers", resourceCulture); }
        }

        internal static string Report_AllSWLMembers {
            get { return ResourceManager.GetString("Report_AllSWLMembers", resourceCulture); }
        }

        internal static string Report_KnownBugsNotFound {
            get { return ResourceManager.GetString("Report_KnownBugsNotFound", resourceCulture); }
        }

        internal static string Report_ParticipantsNotFound {
            get { return ResourceManager.GetString("Report_ParticipantsNotFound", resourceCulture); }
        }

        internal static string Report_Txt_Cancelled {
            get { return ResourceManager.GetString("Report_Txt_Cancelled", resourceCulture); }
        }

        internal static string Report_Txt_Error {
            get { return ResourceManager.GetString("Report_Txt_Error", resourceCulture); }
        }

        internal static string Report_Txt_Processing {
            get { return ResourceManager.GetString("Report_Txt_Processing", resourceCulture); }
        }

        internal static string SetupGroup_PeriodOfOperation_Label {
            get { return ResourceManager.GetString("SetupGroup_PeriodOfOperation_Label", resourceCulture); }
        }

        internal static string SetupItem_ApproveMissing_Label {
            get { return ResourceManager.GetString("SetupItem_ApproveMissing_Label", resourceCulture); }
        }

        internal static string SetupItem_ApprovePartnerMistakes_Label {
            get { return ResourceManager.GetString("SetupItem_ApprovePartnerMistakes_Label", resourceCulture); }
        }

        internal static string SetupItem_DetectCallsignError_Label {
            get { return ResourceManager.GetString("SetupItem_DetectCallsignError_Label", resourceCulture); }
        }

        internal static string SetupItem_ReportMembers_Label {
            get { return ResourceManager.GetString("SetupItem_ReportMembers_Label", resourceCulture); }
        }

        internal static string SetupItem_ReportMissingFiles_Label {
            get { return ResourceManager.GetString("SetupItem_ReportMissingFiles_Label", resourceCulture); }
        }

        internal static string SetupItem_ReportScores_Label {
            get { return ResourceManager.GetString("SetupItem_ReportScores_Label", resourceCulture); }
        }

        internal static string SetupItem_SmtpClient_Label {
            get { return ResourceManager.GetString("SetupItem_SmtpClient_Label", resourceCulture); }
        }

        internal static string SetupItem_TimeDiff_Label {
            get { return ResourceManager.GetString("SetupItem_TimeDiff_Label", resourceCulture); }
        }

        internal static string String_No {
            get { return ResourceManager.GetString("String_No", resourceCulture); }
        }

        internal static string String_Yes {
            get { return ResourceManager.GetString("String_Yes", resourceCulture); }
        }

        internal static string TournamentStorage_OpenFileDialog_Filter {
            get { return ResourceManager.GetString("TournamentStorage_OpenFileDialog_Filter", resourceCulture); }
        }

        internal static string TournamentStorage_OpenFileDialog_Title {
            get { return ResourceManager.GetString("TournamentStorage_OpenFileDialog_Title", resourceCulture); }
        }

        internal static string TournamentStorage_SaveFileDialog_Title {
            get { return ResourceManager.GetString("TournamentStorage_SaveFileDialog_Title", resourceCulture); }
        }
    }
}
