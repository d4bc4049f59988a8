/*
 * Two defect severities, Information and Critical.
 */
namespace ZENTALIO.Core.Diagnostics
{
    public enum DefectPriority
    {
        Information,
        Critical,
    }
}
