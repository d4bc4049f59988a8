/*
 * Reads round settings from a setup group's children; only RoundSetupItem entries are looked at,
 * and other children are skipped.
 */
using System;
using System.Collections.Generic;
using ZENTALIO.Core.Project;

namespace ZENTALIO.Core.Setup
{
    public class RoundsSetupAdapter
    {
        SetupGroup setupGroup;
        public RoundsSetupAdapter(SetupGroup setupGroup)
        {
            if (setupGroup == null)
            {
                throw new ArgumentNullException("setupGroup");
            }
            this.setupGroup = setupGroup;
        }

        public Round[] GetRounds()
        {
            // Collects the rounds of every RoundSetupItem child into one list and sorts it by
            // Round's own ordering. With no such children the result is an empty array.
            List<Round> rounds = new List<Round>();
            for (int i = 0; i < setupGroup.Childs.Count; i++)
            {
                if (setupGroup.Childs[i] is RoundSetupItem)
                {
                    Round[] items = ((RoundSetupItem)setupGroup.Childs[i]).GetRounds();
                    for (int j = 0; j < items.Length; j++)
                    {
                        rounds.Add(items[j]);
                    }
                }
            }
            rounds.Sort();
            return rounds.ToArray();
        }

        public DateTime Starts
        {
            get { return getStarts(); }
        }

        private DateTime getStarts()
        {
            // Starts from the current time and keeps the earliest Starts before it. At 12:00, with
            // children starting at 10:00 and 14:00, it returns 10:00; if none is earlier it
            // returns the current time.
            DateTime now = DateTime.Now;
            for (int i = 0; i < setupGroup.Childs.Count; i++)
            {
                if (setupGroup.Childs[i] is RoundSetupItem && ((RoundSetupItem)setupGroup.Childs[i]).Starts < now)
                {
                    now = ((RoundSetupItem)setupGroup.Childs[i]).Starts;
                }
            }
            return now;
        }
    }
}
