using System;

namespace ZENTALIO.Core.Setup
{
    /// <summary>
    /// One round of the contest; both bounds belong to it, to the minute.
    /// </summary>
    public class Round : IComparable
    {
        private DateTime starts;
        private DateTime ends;

        public Round(DateTime starts, DateTime ends)
        {
            this.starts = starts;
            this.ends = ends;
        }

        public DateTime Starts
        {
            get { return starts; }
        }

        public DateTime Ends
        {
            get { return ends; }
        }

        public bool Contains(DateTime time)
        {
            return time >= starts && time < ends.AddMinutes(1);
        }

        public int CompareTo(object obj)
        {
            Round round = obj as Round;
            return round == null ? 0 : starts.CompareTo(round.starts);
        }

        public override bool Equals(object obj)
        {
            Round round = obj as Round;
            return round != null && starts == round.starts && ends == round.ends;
        }

        public override int GetHashCode()
        {
            return starts.GetHashCode() ^ ends.GetHashCode();
        }
    }

    /// <summary>
    /// The group of the tournament's rounds; its items keep the order of their starts.
    /// </summary>
    public class RoundsSetupGroup : SetupGroup
    {
    }
}
