/*
 * Names the action kinds that ActionController enables or disables; Empty, the first member, is
 * the default value 0. Values follow declaration order, so inserting a member shifts every later
 * value.
 */
namespace ZENTALIO.Actions
{
    using System.Windows.Forms;

    using ZENTALIO.Core;
    using ZENTALIO.Core.Action;
    using ZENTALIO.Core.Project;

    public enum ActionEnum
    {
        Empty,

        // newing
        AddFolder,
        AddFolderLink,

        AddMember,
        AddModule,
        AddNote,

        // track
        Open,

        Find,
        FindMember,

        Reports,
        
        ReportScores,
        ReportClubChamp,

        ReportMembers,
        ReportMissingFiles,

        Actions,

        OpenExplorer,
        OpenAssociateProgram,

        MoveTo,
        CopyTo,
        ClearFolder,

        Exclude,

        SetCategoryFilter,

        Delete,

        // tree operations
        Expand,
        Collapse,

        Statistics,
        BatchJob,

        Properties,

        // totalview actions
        GoToQSO,

        QSOStatistics,

        // syncronization actions
        SortQSOByTime,
    }
}
