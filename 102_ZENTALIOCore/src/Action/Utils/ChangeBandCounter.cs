namespace ZENTALIO.Core.Action.Utils
{
    using System;
    using ZENTALIO.Core.Utils;

    /// <summary>
    /// Counts the band changes of a whole log: each QSO on another band than the one before it
    /// adds one. The first QSO only sets the band.
    /// </summary>
    public class ChangeBandCounter
    {
        Band band;
        int count;

        public void UpdateBand(IQSO fighter)
        {
            if (fighter == null)
            {
                throw new ArgumentNullException();
            }
            if (band != null && !band.Equals(fighter.Fields.Band))
            {
                ++count;
            }
            band = fighter.Fields.Band;
        }

        public int Count
        {
            get { return count; }
        }
    }

    /// <summary>
    /// The band a station works on, which it may leave only after staying on it for the given
    /// number of minutes: a change asked for earlier is refused and the band stays.
    /// </summary>
    public class CurrentBand
    {
        int minutes;
        Band band;
        DateTime since;

        public CurrentBand(int minutes)
        {
            this.minutes = minutes;
        }

        public Band Band
        {
            get { return band ?? Band.Empty; }
        }

        /// <summary>
        /// Starts on the QSO's band, from its time.
        /// </summary>
        public void AssignFrom(IQSO fighter)
        {
            band = fighter.Fields.Band;
            since = fighter.Fields.DateTime;
        }

        /// <summary>
        /// Moves to the QSO's band whatever the time.
        /// </summary>
        public void Change(IQSO fighter)
        {
            AssignFrom(fighter);
        }

        /// <summary>
        /// True when the band changed: it differs and the minutes have passed since the last
        /// change.
        /// </summary>
        public bool TryChange(Band newBand, IQSO fighter)
        {
            if (SameBand(newBand) || (fighter.Fields.DateTime - since).TotalMinutes < minutes)
            {
                return false;
            }
            band = newBand;
            since = fighter.Fields.DateTime;
            return true;
        }

        public bool SameBand(Band other)
        {
            return Band.Equals(other);
        }

        public override string ToString()
        {
            return string.Format("{0} since {1:HH:mm}", Band.CaptionMHz, since);
        }
    }
}
