/*
 * Enumerable, indexable list of custom report entries, also searchable by caption.
 */
using System.Collections.Generic;

namespace ZENTALIO.Core.Action.Reporting
{
    public interface ICustomReportItems : IEnumerable<ICustomReportItem>
    {
        int Count { get; }
        ICustomReportItem this[int index] { get; }
        ICustomReportItem GetByCaption(string caption);
    }
}
