/*
 * Keeps the action boxes of the logs in the order they were added, alongside a case-insensitive
 * lookup by callsign. Add writes to both stores, and Clear empties both, so they stay in step.
 * GetActionBoxes scans the list and can return several boxes for one callsign, while Contains uses
 * the lookup.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Text;

namespace ZENTALIO.Core.Action
{
	public class Fighters : IEnumerable<IActionBox>
	{
		/// <summary>
		/// Ordered store, and may hold several boxes with the same callsign.
		/// </summary>
		private List<IActionBox> fighters;
		/// <summary>
		/// Maps each callsign to the box most recently added with it, ignoring letter case.
		/// </summary>
		private Hashtable fighterHashes;

		public Fighters()
		{
			fighters = new List<IActionBox>();
			fighterHashes = CollectionsUtil.CreateCaseInsensitiveHashtable();
		}

		public void Clear()
		{
			fighters.Clear();
			fighterHashes.Clear();
		}
		
		public void Add(IActionBox actionBox)
		{
			if (actionBox != null)
			{
				fighters.Add(actionBox);
				// A later box with the same callsign replaces the earlier one in the lookup but
				// stays in the list as well.
				fighterHashes[actionBox.Callsign] = actionBox;
			}
		}
		
		public IActionBox this[int index]
		{
			get { return fighters[index]; }
		}

		public int Count
		{
			get { return fighters.Count; }
		}

		#region IEnumerable<IActionBox>

		public IEnumerator<IActionBox> GetEnumerator()
		{
			return fighters.GetEnumerator();
		}

		#endregion

		#region IEnumerable

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		#endregion
		
		public override string ToString()
		{
			StringBuilder result = new StringBuilder();

			foreach (IActionBox actionBox in fighters)
			{
				// Each box is rendered as <callsign[log file name without extension]>, and the
				// entries are separated by two spaces, with the trailing spaces trimmed off.
				result.AppendFormat("<{0}[{1}]>",actionBox.Callsign, Path.GetFileNameWithoutExtension(actionBox.Environment.FileName));
				result.Append("  ");
			}

			return result.ToString().Trim();
		}

		/// <summary>
		/// Linear scan comparing callsigns case-insensitively. Returns every match in insertion
		/// order, or an empty array.
		/// </summary>
		public IActionBox[] GetActionBoxes(string callsign)
		{
			List<IActionBox> result = new List<IActionBox>();
			for (int i = 0; i < fighters.Count; i++)
			{
				if (fighters[i].Callsign.Equals(callsign, StringComparison.OrdinalIgnoreCase))
				{
					result.Add(fighters[i]);
				}
			}
			//
			return result.ToArray();
		}

		public bool Contains(string callsign)
		{
			return fighterHashes.Contains(callsign);
		}
	}
}
