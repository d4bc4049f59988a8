/*
 * Indexed repository collection with sorting, filtering by item type and lookup of an assembly
 * item by file name.
 */
namespace ZENTALIO.Repository
{
    using System;
    using System.Collections.Generic;

    public interface IRepositoryItems : IEnumerable<IRepositoryItem>
    {
        IRepositoryItem this[int index] { get; }

        void Add(IRepositoryItem item);
        void Clear();

        int Count { get; }

        void Sort();

        IRepositoryItem[] GetItems(Type itemType);
        IAssemblyItem GetAssemblyItemByFileName(string fileName);
    }
}
