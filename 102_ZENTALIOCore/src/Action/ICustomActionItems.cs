/*
 * Enumerable, indexable list of custom action entries, also searchable by caption.
 */
using System.Collections.Generic;

namespace ZENTALIO.Core.Action
{
    public interface ICustomActionItems : IEnumerable<ICustomActionItem>
    {
        int Count { get; }
        ICustomActionItem this[int index] { get; }
        ICustomActionItem GetByCaption(string caption);
    }
}
