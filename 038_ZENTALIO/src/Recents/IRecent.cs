/*
 * Bounded list of recent items that can be stored; MaxCount caps its size, and T must be equatable
 * so items can be compared.
 */
namespace ZENTALIO.Recents
{
    using System;
    using System.Collections.Generic;

    public interface IRecent<T> : IEnumerable<T>, IRecentStorageItem where T : IEquatable<T>
    {
        int MaxCount { get; set; }

        int Count { get; }
        T this[int index] { get; }

        void Insert(T item);
        void Remove(T item);
    }
}
