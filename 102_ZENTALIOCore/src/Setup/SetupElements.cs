using System;
using System.Collections.Generic;

namespace ZENTALIO.Core.Setup
{
    public class SetupElements : IEnumerable<ISetupElement>
    {
        /// <summary>
        /// Backing list in insertion order; null elements are never stored because Add skips them.
        /// </summary>
        private List<ISetupElement> items = new List<ISetupElement>();

        public SetupElements()
        {
        }

        public void Clear()
        {
            items.Clear();
        }

        /// <summary>
        /// Null arguments are ignored silently rather than raising an error, so Count only counts
        /// non-null elements.
        /// </summary>
        public void Add(ISetupElement setupItem)
        {
            if (setupItem != null)
            {
                items.Add(setupItem);
            }
        }

        public ISetupElement this[int index]
        {
            get { return items[index]; }
        }

        public int Count
        {
            get { return items.Count; }
        }

        #region IEnumerable<ISetupElement> Members

        public IEnumerator<ISetupElement> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        /// <summary>
        /// Flattens the whole tree depth-first into leaf items, keeping the order in which they
        /// appear.
        /// </summary>
        public ISetupItem[] GetSetupItems()
        {
            List<ISetupItem> items = new List<ISetupItem>();
            visitSetupItems(items, this);
            return items.ToArray();
        }

        private void visitSetupItems(List<ISetupItem> sis, SetupElements setupItems)
        {
            for (int i = 0; i < setupItems.Count; i++)
            {
                // Groups are descended into and not added themselves, so the result holds only
                // leaves found beneath them.
                if (setupItems[i] is SetupGroup)
                {
                    visitSetupItems(sis, ((SetupGroup)setupItems[i]).Childs);
                }
                else if (setupItems[i] is ISetupItem)
                {
                    sis.Add((ISetupItem)setupItems[i]);
                }
            }
        }

        /// <summary>
        /// Depth-first search returning the first element whose runtime type equals itemType
        /// exactly; a subclass does not match, and null comes back when nothing matches.
        /// </summary>
        public ISetupElement GetSetupElement(Type itemType)
        {
            ISetupElement item = null;
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].GetType().Equals(itemType))
                {
                    item = this[i];
                }
                else if (this[i] is SetupGroup)
                {
                    // A null result from the child search lets the loop continue with the next
                    // sibling.
                    item = ((SetupGroup)this[i]).Childs.GetSetupElement(itemType);
                }
                if (item != null) break;
            }
            return item;
        }

        /// <summary>
        /// Copies values from another tree into this one: round items are rebuilt, other leaves are
        /// assigned onto matches of the same type here.
        /// </summary>
        public void Update(SetupElements elements)
        {
            if (items != null)
            {
                ISetupItem[] setupItems2 = elements.GetSetupItems();

                ISetupItem setupItem;

                //Handle round-setupitem
                if (elements.GetSetupElement(typeof(RoundSetupItem)) != null)
                {
                    // Rounds are replaced wholesale because their number can differ; e.g. three
                    // incoming rounds against five here leave three.
                    RoundsSetupGroup rounds = GetSetupElement(typeof(RoundsSetupGroup)) as RoundsSetupGroup;
                    if (rounds != null)
                    {
                        rounds.Childs.Clear();
                        for (int i = 0; i < setupItems2.Length; i++)
                        {
                            ISetupItem setupItem2 = setupItems2[i];
                            if (setupItem2 is RoundSetupItem)
                            {
                                // Fresh instances are built so this tree does not share round
                                // objects with the incoming tree.
                                RoundSetupItem newRSI = new RoundSetupItem();
                                newRSI.Assign(setupItem2);
                                rounds.Childs.Add(newRSI);
                            }
                        }
                    }
                }
                for (int i = 0; i < setupItems2.Length; i++)
                {
                    if (setupItems2[i] is RoundSetupItem) continue;
                    // Each incoming item is assigned to the first element here of its exact type;
                    // if several incoming items share a type, the last one's values remain.
                    setupItem = GetSetupElement(setupItems2[i].GetType()) as ISetupItem;
                    if (setupItem != null)
                    {
                        setupItem.Assign(setupItems2[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Uses the default comparer of the element type, so the stored elements must be comparable
        /// with each other.
        /// </summary>
        public void Sort()
        {
            items.Sort();
        }
    }
}
