/*
 * Lazily loads club calls from the tournament's note file into an upper-case set and answers
 * membership lookups. Lookups find nothing until Initialize has supplied a site.
 */
using System;
using System.Collections;
using System.IO;
using ZENTALIO.Core.Action;
using ZENTALIO.Core;

namespace ZENTALIO.AddIn.TeltarioChamp
{
	/// <summary>
	/// Club member list read once from the tournament's "teltario_club" note file on first lookup and
	/// reset by Initialize.
	/// </summary>
	internal static class TeltarioClub
	{
		/// <summary>
		/// Calls on a line may be separated by spaces, commas, semicolons or tabs.
		/// </summary>
		static string[] SEPARATORS = new string[] { " ", ",", ";", "\t" };
		static Hashtable stations = new Hashtable();

		static IActionSite actionSite;
		static bool loaded;

		public static void Initialize(IActionSite site)
		{
			actionSite = site;
			// Clearing loaded makes the next Contains reread the file for the new site.
			loaded = false;

			stations.Clear();
		}

		private static void TryLoad()
		{
			if (!loaded && actionSite != null)
			{
				string noteFile = actionSite.Tournament.GetNoteFileName("teltario_club");
				if (!string.IsNullOrEmpty(noteFile) && File.Exists(noteFile))
				{
					LoadStations(noteFile);
				}

				// This is set even when no file exists, so a missing file is not looked for again
				// until Initialize runs.
				loaded = true;
			}
		}

		private static void LoadStations(string filePath)
		{
			stations.Clear();

			FileStream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
			StreamReader reader = new StreamReader(stream);
			try
			{
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					// Only lines that start with // are skipped; a comment later in a line is
					// split like calls.
					if (line.StartsWith("//"))
					{
						continue;
					}

					foreach (string part in line.Split(SEPARATORS, StringSplitOptions.RemoveEmptyEntries))
					{
						string station = part.Trim().ToUpper();
						if (!string.IsNullOrEmpty(station) && !stations.Contains(station))
						{
							stations.Add(station, station);
						}
					}
				}
			}
			finally
			{
				reader.Close();
			}
		}

		public static bool Contains(string callsign)
		{
			if (string.IsNullOrEmpty(callsign))
			{
				return false;
			}
			TryLoad();

			return stations.Contains(callsign.ToUpper());
		}
	}
}
