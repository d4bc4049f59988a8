/*
 * Loads a text file of callsigns into an uppercase set the first time it is queried, then answers
 * membership checks against that set. The file is read on the first Contains call with a non-empty
 * callsign, and only when the path is non-empty and the file exists. Lines starting with "//" are
 * skipped. Other lines are split on space, comma, semicolon and tab, and each token is trimmed,
 * uppercased and stored once, as both key and value.
 */
using System;
using System.Collections;
using System.IO;

namespace ZENTALIO.Core.Action
{
    using System;
    using System.Collections;
    using System.IO;

    public class ActionNoteFile : IActionNoteFile
    {
        /// <summary>
        /// Set only after a successful load, so a missing file is checked again on every later
        /// Contains call and is picked up once it appears.
        /// </summary>
        bool loaded = false;
        string filePath = string.Empty;

        public ActionNoteFile(string filePath)
        {
            this.filePath = filePath;
        }

        Hashtable m_items = new Hashtable();

        Hashtable items
        {
            // Recreates the table if the field was ever nulled, so callers of items never see
            // null.
            get { return m_items ?? (m_items = new Hashtable()); }
        }

        private void tryLoad()
        {
            if (!loaded && !string.IsNullOrEmpty(filePath) && File.Exists(filePath))
            {
                loadContent(filePath);
                loaded = true;
            }
        }

        string[] SEPARATORS = new string[] { " ", ",", ";", "\t" };

        public bool Contains(string callsign)
        {
            if (string.IsNullOrEmpty(callsign))
            {
                return false;
            }

            tryLoad();

            // The query is uppercased to match the stored keys, so "ab1cd" finds a file entry
            // written "AB1cd".
            return items.Contains(callsign.ToUpper());
        }

        private void loadContent(string filePath)
        {
            // Clearing first keeps a reload from mixing old entries with new ones.
            items.Clear();
            FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read);
            StreamReader sr = new StreamReader(fs);

            try
            {
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    if (!line.StartsWith("//"))
                    {
                        // RemoveEmptyEntries drops the gaps left by repeated separators, e.g.
                        // "A1,, B2" yields only "A1" and "B2".
                        foreach (string tmp in line.Split(SEPARATORS, StringSplitOptions.RemoveEmptyEntries))
                        {
                            string data = tmp.Trim().ToUpper();
                            if (!string.IsNullOrEmpty(data))
                            {
                                if (!items.Contains(data))
                                {
                                    items.Add(data, data);
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                // Closing the StreamReader also closes the FileStream under it, and finally makes
                // sure this happens even when reading throws.
                sr.Close();
            }
        }
    }
}
