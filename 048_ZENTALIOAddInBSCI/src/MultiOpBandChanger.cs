/*
 * Tracks the band and mode a multi-op log is held to. Process gets QSOs in log order, and the
 * first one sets the pair. After that, a non-mult QSO on another band or mode moves the pair only
 * once minIntervalMinutes have passed since the last change, and only if the next QSO does not
 * return to the current pair.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Utils;


namespace ZENTALIO.AddIn.BSCI
{
    class MultiOpBandChanger
    {
        private Band currentBand;
        private string currentMode;
        private DateTime changeTime;

        private int minIntervalMinutes = 10;

        public MultiOpBandChanger(int minIntervalMinutes)
        {
            this.minIntervalMinutes = minIntervalMinutes;
        }

        private void assign(IQSO fighter)
        {
            if (fighter != null)
            {
                currentBand = fighter.Fields.Band;
                currentMode = fighter.Fields.Mode;
                changeTime = fighter.Fields.DateTime;
            }
        }

        public void Process(IQSO fighter, bool isMult)
        {
            if (fighter == null) return;

            if (currentBand == null)
            {
                assign(fighter);
                return;
            }

            // With an interval of 10, a QSO 9 minutes after the last change returns here and
            // cannot move the pair.
            if ((fighter.Fields.DateTime - changeTime).TotalMinutes < minIntervalMinutes) return;

            if (!isMult && !IsCurrentBandMode(fighter))
            {
                var next = getNextQso(fighter);

                if (IsCurrentBandMode(next)) return;

                assign(fighter);
            }
        }

        private IQSO getNextQso(IQSO fighter)
        {
            // Takes the owner's entry at position Index as the following QSO, or null when Index
            // is past the end.
            if (fighter != null && fighter.Owner.QSO.Count > fighter.Index)
                return fighter.Owner.QSO[fighter.Index];

            return null;
        }

        public Band CurrentBand { get { return currentBand ?? Band.Empty; } }
        public string CurrentMode { get { return currentMode ?? string.Empty; } }

        public bool IsCurrentBandMode(IQSO fighter)
        {
            return fighter != null && Bands.Equals(fighter.Fields.Band, currentBand) && string.Equals(fighter.Fields.Mode, currentMode);
        }
    }
}
