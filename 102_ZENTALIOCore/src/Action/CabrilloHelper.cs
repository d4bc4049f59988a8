/*
 * Reads the header of a Cabrillo log file line by line. Each line is split at the first separator
 * into an uppercased tag and a trimmed value, and stored in a header object until the first QSO
 * line is reached. The Try variant returns null when the file is missing or reading throws.
 */
using System;
using System.IO;

namespace ZENTALIO.Core.Action
{
	public static class CabrilloHelper
	{
		public static CabrilloFileHeader GetHeaderFromFile(string filePath)
		{
			CabrilloFileHeader header = new CabrilloFileHeader();
			FileStream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
			StreamReader freader = new StreamReader(stream);
			string text;

			// Lines without a separator yield an empty tag and are skipped.
			while ((text = freader.ReadLine()) != null)
			{
				string[] pair = getTagPair(text);

				if (!string.IsNullOrEmpty(pair[0]))
				{
					// The first QSO line ends the header, so contact lines after it are never
					// parsed.
					if (pair[0].Equals(CabrilloTag.QSO, StringComparison.OrdinalIgnoreCase))
						break;
					
					header.SetTag(pair[0], pair[1]);
				}
			}

			freader.Close();
			return header;
		}

		public static CabrilloFileHeader TryGetHeaderFromFile(string filePath)
		{
			if (!File.Exists(filePath))
				return null;

			try
			{
				return GetHeaderFromFile(filePath);
			}
			catch
			{ }

			return null;
		}

		/// <summary>
		/// Only the first separator splits the line, so later separators stay inside the value.
		/// </summary>
		private static string[] getTagPair(string s)
		{
			string[] pair = new string[] { string.Empty, string.Empty };
			
			int index = s.IndexOf(CabrilloTag.TAG_VALUE_SEPARATOR, StringComparison.OrdinalIgnoreCase);

			if (index >= 0)
			{
				pair[0] = s.Substring(0, index).Trim().ToUpper();
				// The tag is uppercased but the value keeps its original case.
				pair[1] = s.Substring(index + 1).Trim();
			}
			
			return pair;
		}
	}
}
