/*
 * Keeps one static list of callsigns read from the tournament's "spassk_stations" note file.
 * Initialize clears and reloads the list, so it has to run before Contains is called. With no
 * site, no file name or a missing file, the list stays empty. Both stored entries and lookups are
 * upper-cased, so matching ignores letter case.
 */
using System.Collections.Generic;
using System.IO;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.FieldDaySpassk
{
    internal static class Spassk
    {
        private static readonly List<string> stations = new List<string>();
        private static string[] SEPARATORS = new[] {" ", ",", ";", "\t"};

        public static void Initialize(IActionSite site)
        {
            stations.Clear();
            if(null!=site)
            {
                var fileName = site.Tournament.GetNoteFileName("spassk_stations");
                if (!string.IsNullOrEmpty(fileName) && File.Exists(fileName))
                {
                    loadStations(fileName);
                }
            }
        }

        public static bool Contains(string callsign)
        {
            return stations.Contains(callsign.ToUpper());
        }

        private static void loadStations(string filePath)
        {
            var fs = new FileStream(filePath, FileMode.Open, FileAccess.Read);
            var sr = new StreamReader(fs);
            try
            {
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    // Tokens may be split by spaces, commas, semicolons or tabs, and empty pieces
                    // are dropped, so "A, ,B" gives two callsigns. Duplicates are kept.
                    var toks = line.Split(SEPARATORS, System.StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0; i < toks.Length; i++)
                    {
                        stations.Add(toks[i].ToUpper());
                    }
                }
            }
            finally
            {
                // Closing the reader also closes the file stream beneath it.
                sr.Close();
            }
        }

     }
}
