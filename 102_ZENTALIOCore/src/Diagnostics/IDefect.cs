/*
 * One found defect: its priority, source line number and message text.
 */
namespace ZENTALIO.Core.Diagnostics
{
    public interface IDefect
    {
        DefectPriority Priority { get; }
        int LineNumber { get; }
        string Text { get; }
    }
}
