/*
 * A custom report entry with caption and identity strings.
 */
namespace ZENTALIO.Core.Action.Reporting
{
    public interface ICustomReportItem
    {
        string Caption { get; }
        string Identity { get; }
    }
}
