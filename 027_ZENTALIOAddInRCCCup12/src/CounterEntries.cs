/*
 * Counts QSOs per score item under named counters and returns them sorted. Each CounterEntry wraps
 * one score item and a dictionary of counts. Inc bumps the named counter and TOTAL together, so
 * TOTAL holds every increment, including those with an empty name, which reach only TOTAL.
 * CounterEntries collects entries and lists the distinct non-TOTAL counter names in sorted order.
 * For a given name it builds CounterValue pairs for entries with a positive count, ordered by
 * count descending, then by callsign.
 */
using System;
using System.Collections.Generic;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Action.Reporting;

namespace ZENTALIO.AddIn.RCCCup12
{
	class CounterEntry
	{
		public static readonly string TOTAL = "TOTAL";

		private IReportScoreItem scoreItem;
		private Dictionary<string, int> counters = new Dictionary<string,int>();

		private CounterEntry() {}

		public static CounterEntry Create(IReportScoreItem scoreItem)
		{
			CounterEntry entry = new CounterEntry();
			entry.scoreItem = scoreItem;
			return entry;
		}

		public IReportScoreItem ScoreItem
		{
			get { return scoreItem; }
		}

		public int GetValue(string counterName)
		{
			if (counters.ContainsKey(counterName))
			{
				return counters[counterName];
			}

			return 0;
		}

		public int GetValue()
		{
			return GetValue(TOTAL);
		}

		/// <summary>
		/// Example: Inc("CW") twice and Inc("SSB") once give CW=2, SSB=1 and TOTAL=3; Inc(null) or
		/// Inc("") adds only to TOTAL, because incCounter skips empty names.
		/// </summary>
		public void Inc(string counterName)
		{
			incCounter(counterName);
			incCounter(TOTAL);
		}

		private void incCounter(string counterName)
		{
			if (string.IsNullOrEmpty(counterName)) return;

			int value;
			if (counters.TryGetValue(counterName, out value))
			{
				counters[counterName] = value + 1;
			}
			else
			{
				counters[counterName] = 1;
			}
		}

		internal string[] GetCounters()
		{
			string[] result = new string[counters.Count];
			counters.Keys.CopyTo(result, 0);
			return result;
		}
	}

	class CounterValue
	{
		private IReportScoreItem scoreItem;
		private int counterValue;

		public CounterValue(IReportScoreItem scoreItem, int counterValue)
		{
			this.scoreItem = scoreItem;
			this.counterValue = counterValue;
		}

		public IReportScoreItem ScoreItem
		{
			get { return scoreItem; }
		}

		public int Value
		{
			get { return counterValue; }
		}
	}

	class CounterEntries
	{
		private List<CounterEntry> entries = new List<CounterEntry>();

		public CounterEntries()
		{ 
		}

		public void Clear()
		{
			entries.Clear();
		}

		public bool IsEmpty
		{
			get { return 0 == entries.Count; }
		}

		public void Add(CounterEntry entry)
		{
			entries.Add(entry);
		}

		public string[] GetCounters()
		{
			List<string> result = new List<string>();

			foreach (CounterEntry entry in entries)
			{
				foreach (string counter in entry.GetCounters())
				{
					// TOTAL is skipped because the parameterless GetValues already covers it; the
					// Contains check keeps names unique across entries.
					if (!CounterEntry.TOTAL.Equals(counter) && !result.Contains(counter))
					{
						result.Add(counter);
					}
				}
			}

			result.Sort();

			return result.ToArray();
		}

		public CounterValue[] GetValues()
		{
			return GetValues(CounterEntry.TOTAL);
		}

		public CounterValue[] GetValues(string counterName)
		{
			List<CounterValue> result = new List<CounterValue>(entries.Count);

			int value;
			foreach (CounterEntry entry in entries)
			{
				value = entry.GetValue(counterName);
				// Entries with no count under this name are dropped, so a per-counter list can be
				// shorter than the entry list.
				if (value > 0)
				{
					result.Add(new CounterValue(entry.ScoreItem, value));
				}
			}

			result.Sort(valueComparison);

			return result.ToArray();
		}

		/// <summary>
		/// A higher count comes first, because y is compared to x; ties fall back to ascending
		/// callsign order.
		/// </summary>
		private int valueComparison(CounterValue x, CounterValue y)
		{
			if (null == x || null == y)
			{
				return 0;
			}
			else if (x.Value == y.Value)
			{
				return x.ScoreItem.Callsign.CompareTo(y.ScoreItem.Callsign);
			}
			else
			{
				return y.Value.CompareTo(x.Value);
			}
		}
	}
}
