/*
 * Counts logged QSOs per band and mode for a statistics view. QSOStatistics builds its table once
 * in the constructor by grouping the action box's QSOs into QSOStatEntry objects keyed by band and
 * mode. It then answers the sorted bands, the sorted modes and the count for any band and mode
 * pair. QSOStatEntry's Equals and GetHashCode put QSOs with the same band and mode into one entry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Base;
using ZENTALIO.Core.Utils;
using ZENTALIO.Properties;

namespace ZENTALIO.Views
{
    class QSOStatistics
    {
        /// <summary>
        /// Holds one entry per distinct band and mode, in unspecified Hashtable order; it is built
        /// only in the constructor.
        /// </summary>
        private QSOStatEntry[] entries = null;

        public QSOStatistics(IActionBox actionBox)
        {
            if (actionBox == null)
            {
                throw new ArgumentNullException("actionBox");
            }

            entries = getEntries(actionBox);
        }

        #region getEntries
        private QSOStatEntry[] getEntries(IActionBox actionBox)
        {
            Hashtable hash = new Hashtable();

            for (int i = 0; i < actionBox.QSO.Count; i++)
            {
                // A frequency that Bands.GetBand places in no band gives null and is counted under
                // Band.Empty.
                Band band = Bands.GetBand(actionBox.QSO[i].Fields.FreqKHz) ?? Band.Empty;
                QSOStatEntry entry = new QSOStatEntry(band,actionBox.QSO[i].Fields.Mode);
                // The new entry serves as the lookup key, matched on band and mode. For example,
                // three SSB QSOs in one band and one CW QSO in another give two entries, with
                // counts 3 and 1.
                if (hash.Contains(entry))
                {
                    ((QSOStatEntry)hash[entry]).Inc();
                }
                else
                {
                    // Stored as both key and value, with count 1 for this QSO.
                    hash.Add(entry, entry);
                }
            }

            List<QSOStatEntry> list = new List<QSOStatEntry>();
            foreach (QSOStatEntry entry in hash.Values)
            {
                list.Add(entry);
            }
            return list.ToArray();
        }
        #endregion getEntries

        #region getEntry
        private QSOStatEntry getEntry(Band band,string mode)
        {
            // Linear search; null means no QSO had that band and mode.
            for (int i = 0; i < entries.Length; i++)
            {
                if (entries[i].Band.Equals(band) && entries[i].Mode.Equals(mode))
                {
                    return entries[i];
                }
            }
            return null;
        }
        #endregion getEntry

        #region GetBands
        public Band[] GetBands()
        {
            List<Band> list = new List<Band>();
            for (int i = 0; i < entries.Length; i++)
            {
                // List.Contains uses Band.Equals, so each band is listed once.
                if (!list.Contains(entries[i].Band))
                {
                    list.Add(entries[i].Band);
                }
            }
            list.Sort(bandComparison);
            return list.ToArray();
        }
        #endregion GetBands

        #region bandComparison
        private int bandComparison(Band x, Band y)
        {
            // Orders bands by FreqKHz, lowest first.
            return x.FreqKHz.CompareTo(y.FreqKHz);
        }
        #endregion bandComparison

        #region GetModes
        public string[] GetModes()
        {
            List<string> list = new List<string>();
            for (int i=0;i<entries.Length;i++)
            {
                if (!list.Contains(entries[i].Mode))
                {
                    list.Add(entries[i].Mode);
                }
            }
            list.Sort();
            return list.ToArray();
        }
        #endregion GetModes

        #region GetCount
        public int GetCount(Band band,string mode)
        {
            QSOStatEntry entry = getEntry(band, mode);
            if (entry != null)
            {
                return entry.Count;
            }
            // A pair with no QSOs counts as 0.
            return 0;
        }
        #endregion GetCount
    }

    #region QSOStatEntry
    class QSOStatEntry
    {
        private Band band = Band.Empty;
        private string mode = string.Empty;
        /// <summary>
        /// Starts at 1 because an entry is created for the first QSO with its band and mode.
        /// </summary>
        private int count = 1;

        public QSOStatEntry(Band band, string mode)
        {
            this.band = band;
            this.mode = mode;
        }

        public Band Band
        {
            get { return band; }
        }

        public string Mode
        {
            get { return mode; }
        }

        public int Count
        {
            get { return count; }
        }

        public void Inc()
        {
            count++;
        }

        #region Equals
        public override bool Equals(object obj)
        {
            if (obj is QSOStatEntry)
            {
                return Band.Equals(((QSOStatEntry)obj).Band) && Mode.Equals(((QSOStatEntry)obj).Mode);
            }
            return base.Equals(obj);
        }
        #endregion Equals

        #region GetHashCode
        /// <summary>
        /// Получает значение HashCode
        /// </summary>
        public override int GetHashCode()
        {
            // Equal band and mode give equal hashes, matching Equals; Mode must not be null here
            // or in Equals.
            return Band.GetHashCode() ^ Mode.GetHashCode();
        }
        #endregion GetHashCode
    }
    #endregion QSOStatEntry

    
}
