using System;
using System.Collections.Generic;

namespace ZENTALIO.AddIn.KhabarovskOpenChamp
{
  /// <summary>
  /// The distances of the cross table, one entry per directed pair of callsigns; a later entry
  /// for the same pair replaces the earlier one.
  /// </summary>
  internal class DistanceEntries
  {
    private Dictionary<string, DistanceEntry> entries = new Dictionary<string, DistanceEntry>(StringComparer.OrdinalIgnoreCase);
    private SortedDictionary<string, string> callsigns = new SortedDictionary<string, string>(StringComparer.OrdinalIgnoreCase);

    private static string key(string callsignLeft, string callsignRight)
    {
      return callsignLeft + "\n" + callsignRight;
    }

    public void Add(DistanceEntry entry)
    {
      entries[key(entry.CallsignLeft, entry.CallsignRight)] = entry;
      callsigns[entry.CallsignLeft] = entry.CallsignLeft;
      callsigns[entry.CallsignRight] = entry.CallsignRight;
    }

    public bool IsEmpty
    {
      get { return entries.Count == 0; }
    }

    /// <summary>
    /// Every callsign of the table, in alphabetical order.
    /// </summary>
    public string[] GetCallsigns()
    {
      return new List<string>(callsigns.Values).ToArray();
    }

    /// <summary>
    /// Null when the pair made no approved contact.
    /// </summary>
    public DistanceEntry GetEntry(string callsignLeft, string callsignRight)
    {
      DistanceEntry entry;
      return entries.TryGetValue(key(callsignLeft, callsignRight), out entry) ? entry : null;
    }
  }
}
