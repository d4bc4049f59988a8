/*
 * Holds the add-in catalogue's top-level items in the order added until Sort is called, and
 * answers lookups over them. A lookup by type checks only this level, while a lookup by assembly
 * file name also descends into category items' children. Enumeration hands out the list's own
 * enumerator, so callers see the current order.
 */
namespace ZENTALIO.Repository
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using ZENTALIO.Core.Base;

    /// <summary>
    /// Repository items in a list; sorted by name, searched through the categories' children.
    /// </summary>
    public class RepositoryItems : IRepositoryItems
    {
        private readonly List<IRepositoryItem> items = new List<IRepositoryItem>();

        public IRepositoryItem this[int index]
        {
            get { return items[index]; }
        }

        public void Add(IRepositoryItem item)
        {
            items.Add(item);
        }

        public void Clear()
        {
            items.Clear();
        }

        public int Count
        {
            get { return items.Count; }
        }

        public void Sort()
        {
            items.Sort(delegate (IRepositoryItem a, IRepositoryItem b)
            {
                // Every item is cast to INamedObject, so an item without that interface makes Sort
                // throw; names compare by current culture, ignoring case.
                return string.Compare(((INamedObject)a).Name, ((INamedObject)b).Name, StringComparison.CurrentCultureIgnoreCase);
            });
        }

        public IRepositoryItem[] GetItems(Type itemType)
        {
            // Only direct items are matched; children of categories are not searched.
            return items.FindAll(delegate (IRepositoryItem item) { return itemType.IsInstanceOfType(item); }).ToArray();
        }

        public IAssemblyItem GetAssemblyItemByFileName(string fileName)
        {
            // Only the file name part is compared, so "C:\x\Foo.dll" and "Foo.dll" find the same
            // assembly.
            string name = Path.GetFileName(fileName);
            foreach (IRepositoryItem item in items)
            {
                IAssemblyItem assembly = item as IAssemblyItem;
                if (assembly != null && string.Equals(assembly.AssemblyName, name, StringComparison.OrdinalIgnoreCase))
                    return assembly;
                ICategoryItem category = item as ICategoryItem;
                // The search is depth first: a match inside an earlier category wins over a later
                // top-level item.
                assembly = category == null ? null : category.Childs.GetAssemblyItemByFileName(fileName);
                if (assembly != null)
                    return assembly;
            }
            return null;
        }

        public IEnumerator<IRepositoryItem> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
