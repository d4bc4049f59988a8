namespace ZENTALIO.AddIn.ZalteTix
{
    /// <summary>
    /// Poprzedni korespondent
    /// </summary>
    class PrevPartner
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="minutesBetweenDuplicate">limit minut dla duplikatu</param>
        public PrevPartner(int minutesBetweenDuplicate)
        {
            // Referee passes 5 here, replacing the field's default of the same value.
            this.minutesBetweenDuplicate = minutesBetweenDuplicate;
        }

        /// <summary>
        /// Limit minut dla duplikatu
        /// </summary>
        protected int MinutesBetweenDuplicate
        {
            get { return this.minutesBetweenDuplicate; }
        }

        /// <summary>
        /// Wykonuje przypisanie zawodnika
        /// </summary>
        /// <param name="fighter">aktualny model</param>
        public void AssignFrom(ZENTALIO.Core.Action.IQSO fighter)
        {
            // This overwrites the previous state completely. Only one prior contact is ever
            // remembered.
            this.callsign = fighter.Fields.RcvdCall;
            this.band = fighter.Fields.Band;
            this.mode = fighter.Fields.Mode;
            this.dateTime = fighter.Fields.DateTime;
        }

        /// <summary>
        /// Okresla czy był duplikat z mozliwościa zmiana modu SSB/CW
        /// </summary>
        /// <param name="fighter">zawodnik</param>
        /// <returns>czy jest duplikat</returns>
        public bool IsModeJump(ZENTALIO.Core.Action.IQSO fighter)
        {
            // Both calls are compared by exact ordinal match, so a difference in letter case
            // counts as a different station.
            if (!string.Equals(this.callsign, fighter.Fields.RcvdCall))
                return false;

            // Before the first AssignFrom, the band is null, so this depends on how Bands.Equals
            // treats a null band.
            if (!ZENTALIO.Core.Utils.Bands.Equals(this.band, fighter.Fields.Band))
                return false;

            // The same mode on the same band is left to the normal duplicate check.
            if (string.Equals(this.mode, fighter.Fields.Mode))
                return false;

            // This is the current time minus the stored time. For example, 12:00 stored and 12:03
            // current gives 3 minutes.
            System.TimeSpan span = fighter.Fields.DateTime - this.dateTime;
            return span.TotalMinutes < MinutesBetweenDuplicate;
        }

        /// <summary>
        /// Limit minut dla duplikotu
        /// </summary>
        int minutesBetweenDuplicate = 5;

        /// <summary>
        /// Pole Call
        /// </summary>
        string callsign = string.Empty;

        /// <summary>
        /// Pole Band
        /// </summary>
        ZENTALIO.Core.Utils.Band band = null;

        /// <summary>
        /// Pole Mode
        /// </summary>
        string mode = string.Empty;

        /// <summary>
        /// Pole Date i Time
        /// </summary>
        System.DateTime dateTime = System.DateTime.MinValue;
    }
}
