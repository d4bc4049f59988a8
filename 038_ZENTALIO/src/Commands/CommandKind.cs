/*
 * Enumerates the requests a Command can carry; an ICommandProcessor reports the kinds it handles
 * through IsSupportCommand. Empty is the first member and the default value. Several names repeat
 * ActionEnum members, but the two enums are separate types with different numeric values, so
 * converting between them must go by name or an explicit mapping.
 */
namespace ZENTALIO.Commands
{
    public enum CommandKind
    {
        Empty,

        Cut,
        Copy,
        Paste,
        Undo,
        Redo,
        SelectAll,

        Open,
        Save,
        SaveAs,
        Cancel,
        SendByEMail,

        Find,
        FindReplace,
        FindNext,
        GoToLine,

        Print,

        Run,
        Compile,

        CreateClaim,
        CreateProtocol,
        CreateUbn,

        Close,

        // explorer actions
        AddFolder,
        AddFolderLink,
        AddNewItem,
        AddExistingItem,
        AddMember,
        AddModule,
        AddNote,
        FindMember,
        FindMentions,

        Statistics,
        Exclude,

        Delete,
        Properties,

        FileInvalidate,
        InvalidateViewProperties,
        LicenseChanged,
        CategoryFilterChanged,

        RemoveTournamentItem,
        CloseTournament,

        // totalview actions
        GoToQSO,

        // syncronization actions
        ViewChars,
        QSOStatistics,

        SortQSOByTime,
    }
}
