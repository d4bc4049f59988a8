/*
 * Two modes for reporting missing files; Draft is 0, Fine is 1.
 */
namespace ZENTALIO.Core.Setup
{
    public enum ReportMissingFilesMode
    {
        Draft,

        Fine
    }
}
