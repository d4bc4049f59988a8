/*
 * Kinds of report a descriptor can name, from Members through Custom.
 */
namespace ZENTALIO.Core.Action.Reporting
{
    public enum ReportKind
    {
        Empty,
        Members,
        Scores,
        ClubChamp,
        MissingFiles,
        Bugreport,
        CTY,
        Custom,
    }
}
