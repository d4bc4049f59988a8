/*
 * Keeps a bounded list of recent items, newest first, where items count as the same when they are
 * equal under IEquatable<T>. Insert moves an existing equal item to the front rather than adding a
 * copy. It then drops the last entry once the count is over the limit. The backing list is created
 * on first use. Load and Save hand the whole object to RecentStorage, and ToXml and FromXml turn
 * the backing list to and from XML text.
 */
using System;
using System.Collections.Generic;
using ZENTALIO.Core.Serialization;

namespace ZENTALIO.Recents
{
    public class Recent<T> : IRecent<T>, IRecentStorageItem
        where T : IEquatable<T>
    {
        string identity = string.Empty;
        List<T> m_items;
        int maxCount = 10;

        public Recent()
        {
        }

        public Recent(string identity)
        {
            this.identity = identity;
        }

        public Recent(string identity, int maxCount) : this(identity)
        {
            this.maxCount = maxCount;
        }

        public virtual string Identity
        {
            get
            {
                return identity;
            }
        }


        public List<T> items
        {
            get
            {
                // maxCount is used here only as the starting capacity, and only when the list is
                // first created.
                if (m_items == null)
                {
                    m_items = new List<T>(maxCount);
                }
                return m_items;
            }
        }

        public int MaxCount
        {
            get { return maxCount; }
            set { maxCount = value; }
        }

        public int Count
        {
            get { return items.Count; }
        }

        public T this[int index]
        {
            get { return items[index]; }
        }

        public IEnumerator<T> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }


        public void Insert(T item)
        {
            // Removing first keeps each value at most once. With maxCount 3 and items [a,b,c],
            // inserting b gives [b,a,c], and inserting d gives [d,a,b,c] and then [d,a,b].
            Remove(item);
            items.Insert(0, item);
            // At most one entry is dropped per call, so lowering MaxCount does not shorten the
            // list at once.
            if (items.Count > maxCount)
            {
                items.RemoveAt(items.Count - 1);
            }
        }

        public void Remove(T item)
        {
            // IndexOf finds only the first equal entry, so only that one is removed.
            int i = items.IndexOf(item);
            if (i >= 0)
            {
                items.RemoveAt(i);
            }
        }

        public void Load()
        {
            RecentStorage.Load(this);
        }

        public void Save()
        {
            RecentStorage.Save(this);
        }

        #region IXmlSerializeble Members
        public string ToXml()
        {
            return XMLSerializer.ToXml(m_items);
        }

        public void FromXml(string xml)
        {
            // Replaces the backing list with whatever was read, without applying maxCount to it.
            m_items = XMLSerializer.FromXml<List<T>>(xml);
        }
        #endregion
    }
}
