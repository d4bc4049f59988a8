/*
 * Keeps a list of custom reports in which caption and identity are each unique, ignoring case. Add
 * checks both before appending, the lookups walk the list in insertion order, and enumeration and
 * the indexer read the same list.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;

#endregion

namespace ZENTALIO.Core.Action.Reporting
{
    public class CustomReportItems : ICustomReportItems, IEnumerable<ICustomReportItem>, IEnumerable
    {
        private List<ICustomReportItem> reports;
        
        public CustomReportItems()
        {
            reports = new List<ICustomReportItem>();
        }

        public int Count
        {
            get { return reports.Count; }
        }

        public ICustomReportItem this[int index]
        {
            get 
            {
                // An index outside 0..Count-1 throws ArgumentOutOfRangeException from the list.
                return reports[index]; 
            }
        }

        #region IEnumerable<ICustomReportItem> Members

        public IEnumerator<ICustomReportItem> GetEnumerator()
        {
            // The cast boxes the list's struct enumerator; like any List enumerator, it throws if
            // the list changes during enumeration.
            return (IEnumerator<ICustomReportItem>)reports.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion


        public void Add(ICustomReportItem report)
        {
            // A null report is skipped without error.
            if (report != null)
            {
                // Caption is checked before identity, so a report clashing on both is rejected for
                // its caption. "Daily" and "DAILY" count as the same caption, and nothing is added
                // when either check throws.
                if (GetByCaption(report.Caption) != null)
                {
                    throw new ArgumentException(
                        String.Format("CustomReport with Caption '{0}' already exists", report.Caption));
                }
                if (GetByIdentity(report.Identity) != null)
                {
                    throw new ArgumentException(
                        String.Format("CustomReport with Identity '{0}' already exists", report.Identity));
                }
                reports.Add(report);
            }
        }

        public void Clear()
        {
            reports.Clear();
        }

        public ICustomReportItem GetByCaption(string caption)
        {
            for (int i = 0; i < reports.Count; ++i)
            {
                // Ordinal comparison ignoring case; the first match in insertion order wins, and
                // null comes back when none matches.
                if (reports[i].Caption.Equals(caption, StringComparison.OrdinalIgnoreCase))
                {
                    return reports[i];
                }
            }
            return null;
        }

        public ICustomReportItem GetByIdentity(string identity)
        {
            for (int i = 0; i < reports.Count; ++i)
            {
                if (reports[i].Identity.Equals(identity, StringComparison.OrdinalIgnoreCase))
                {
                    return reports[i];
                }
            }
            return null;
        }
    }
}
