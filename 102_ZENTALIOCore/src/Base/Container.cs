/*
 * A growable list of T that can be read by index, counted, cleared, added to, removed from and
 * sorted by name. Every add path ends in the virtual Add(T), so an override sees all new items.
 */
using System;
using System.Collections.Generic;

namespace ZENTALIO.Core.Base
{
    public class Container<T> where T : new()
    {
        private List<T> items = new List<T>();

        public T this[int index]
        {
            get { return this.items[index]; }
        }
        public int Count
        {
            get { return this.items.Count; }
        }

        public void Clear()
        {
            this.items.Clear();
        }
        public virtual void Add(T item)
        {
            this.items.Add(item);
        }

        public object Add(Type itemType)
        {
            // The cast throws unless itemType is assignable to T, which lets a subtype of T be
            // created.
            T item = (T)Activator.CreateInstance(itemType);
            this.Add(item);
            return item;
        }
        public T Add()
        {
            return (T)this.Add(typeof(T));
        }
        protected virtual IComparer<T> getComparer()
        {
            return null;
        }
        protected virtual int Comparison(T x, T y)
        {
            // Pairs that are not both INamedObject compare equal, and List.Sort is unstable, so
            // their order is not kept.
            if (x is INamedObject && y is INamedObject)
                return ((INamedObject)x).Name.CompareTo(((INamedObject)y).Name);
            return 0;
        }
        public virtual void Sort()
        {
            this.items.Sort(Comparison);
        }

        public virtual void Remove(T item)
        {
            this.items.Remove(item);
        }
    }
}
