/*
 * Collects missing-file entries keyed by a callsign found in QSOs. Each entry counts the box
 * callsigns that referenced it. A box/QSO callsign pair is registered only once, compared
 * case-insensitively, so repeated QSOs between the same two stations add nothing. Entries keep
 * insertion order in a list for indexing and enumeration, while a case-insensitive table finds
 * them by callsign. Sort reorders the list only. Clear empties all three stores together, so they
 * stay in step.
 */
namespace ZENTALIO.Core.Action
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.Specialized;

    public class MissingFiles : IMissingFiles
    {
        private List<IMissingFile> missingFiles;
        /// <summary>
        /// Used as a set of Declarant pairs; the stored values are always null.
        /// </summary>
        private Hashtable declarants;
        private Hashtable missings;

        public MissingFiles()
        {
            this.missingFiles = new List<IMissingFile>();
            this.declarants = new Hashtable();
            // Case-insensitive, so "abc" and "ABC" share one entry.
            this.missings = CollectionsUtil.CreateCaseInsensitiveHashtable();
        }

        #region IMissingFiles members

        public void Clear()
        {
            this.missingFiles.Clear();
            this.missings.Clear();
            this.declarants.Clear();
        }

        public int Count
        {
            get { return this.missingFiles.Count; }
        }

        public IMissingFile this[int index]
        {
            get { return this.missingFiles[index]; }
        }

        #endregion

        #region IEnumerable members

        public IEnumerator<IMissingFile> GetEnumerator()
        {
            return this.missingFiles.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        #endregion

        public void Sort()
        {
            // Sorts with the entries' default comparer, so the entry type must be comparable.
            this.missingFiles.Sort();
        }

        public IMissingFile GetMissingFile(string callsign)
        {
            // Null when the callsign is unknown, because the Hashtable indexer returns null for a
            // missing key.
            return this.missings[callsign] as IMissingFile;
        }

        public bool Contains(string callsign)
        {
            return this.missings.Contains(callsign);
        }

        public void RegisterMissingFile(string boxCallsign, string qsoCallsign)
        {
            Declarant declarant = new Declarant(boxCallsign, qsoCallsign);
            // Example: box A registering B twice, in any mix of case, counts once. Box C
            // registering B afterwards reuses B's entry and counts a second time.
            if (!this.declarants.Contains(declarant))
            {
                IMissingFile missingFile = this.GetMissingFile(qsoCallsign);
                if (missingFile == null)
                {
                    missingFile = new MissingFile(qsoCallsign);
                    this.missingFiles.Add(missingFile);
                    this.missings[qsoCallsign] = missingFile;
                }
                missingFile.IncCount(boxCallsign);
                this.declarants.Add(declarant, null);
            }
        }
    }

    internal class Declarant
    {

        public string BoxCallsign = string.Empty;
        public string QsoCallsign = string.Empty;

        public Declarant(string boxCallsign, string qsoCallsign)
        {
            this.BoxCallsign = boxCallsign;
            this.QsoCallsign = qsoCallsign;
        }

        /// <summary>
        /// Equals and GetHashCode both ignore case, which keeps them consistent as a Hashtable key.
        /// The XOR hash makes (A,B) and (B,A) hash alike, but Equals still tells them apart.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is Declarant) &&
                this.BoxCallsign.Equals(((Declarant)obj).BoxCallsign, StringComparison.OrdinalIgnoreCase) &&
                this.QsoCallsign.Equals(((Declarant)obj).QsoCallsign, StringComparison.OrdinalIgnoreCase);
        }

        public override int GetHashCode()
        {

            return StringComparer.OrdinalIgnoreCase.GetHashCode(this.BoxCallsign) ^ StringComparer.OrdinalIgnoreCase.GetHashCode(this.QsoCallsign);
        }
    }
}
