/*
 * Remembers when each callsign was last added and reports how many minutes have passed since then.
 */
using System;
using System.Collections;

namespace ZENTALIO.Core.Action.Utils
{
    public class PreviousCalls
    {
        Hashtable calls = new Hashtable();

        public double GetTimeDiffMinutes(string callsign, DateTime currentCallTime)
        {
            if (calls.Contains(callsign))
            {
                DateTime firstCallTime = (DateTime)calls[callsign];
                return (currentCallTime - firstCallTime).TotalMinutes;
            }

            // An unknown callsign gives double.MaxValue, so any "within N minutes" test fails.
            return double.MaxValue;
        }

        public void Add(string callsign, DateTime currentCallTime)
        {
            if (calls.Contains(callsign))
            {
                // Overwriting keeps only the most recent time, so differences are measured from
                // the latest Add.
                calls[callsign] = currentCallTime;
            }
            else
            {
                calls.Add(callsign, currentCallTime);
            }
        }
    }
}
