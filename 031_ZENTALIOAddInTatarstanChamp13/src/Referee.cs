/*
 * Scores each QSO of a regular log. The base class first checks the round, the band and for
 * duplicates, and a QSO that fails any of these checks gets no score. A valid QSO earns points
 * based on where the two stations are, and a newly worked call earns extra mult. BeforeFight must
 * run before Evaluate because it caches whether the log's own callsign is in Tatarstan, and
 * Evaluate reads that cached value.
 */
using ZENTALIO.Core;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Action.Utils;

namespace ZENTALIO.AddIn.TatarstanChamp13
{
    class Referee : DefaultReferee
    {
        private static readonly int POINTS_4P = 2;
        private static readonly int POINTS_DX = 1;
        private static readonly int EXTRA = 3; //Extra points for "MULT"

        /// <summary>
        /// This is set once per log by BeforeFight and stays false until then.
        /// </summary>
        private bool fighter_is4P;

        public override void BeforeFight(IActionBox actionBox)
        {
            base.BeforeFight(actionBox);

            fighter_is4P = Is4P(actionBox.Callsign);
        }

        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            int roundNumber = base.GetRoundNumber(fighter);

            if (base.DiscoverRoundViolation(fighter, roundNumber))
                return;

            if (base.DiscoverBandViolation(fighter))
                return;

            // Duplicates are keyed on call, band and round, so the same call on another band or in
            // another round is not a duplicate.
            CallBandRoundSingularityEntry singEntry = new CallBandRoundSingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Band, roundNumber);
            if (base.DiscoverDuplicate(fighter, singEntry))
                return;

            // For updating balls:
            int balls = 0;
            // For discovering multipliers:
            int mult = 0;
            
            bool fighter_in4P = Referee.Is4P(fighter.Fields.RcvdCall);  //Add points for work with "4P" stations

            // Only a non-4P log that works a 4P station gets 2 points. For example, a 4P log
            // working another 4P station gets 1 point.
            if (!fighter_is4P && fighter_in4P != false)
            {
                balls = POINTS_4P;
            }
            else
            {
                balls = POINTS_DX;
            }
                     

            // The mult entry is keyed on the received call alone, so band and round play no part,
            // unlike the duplicate entry.
            DefaultMultEntry mulEntry = new DefaultMultEntry(fighter.Fields.RcvdCall);
            if (base.DiscoverMult(mulEntry))
            {
                mult = EXTRA;
                fighter.Diagnosis.Add(ActionDiagnose.Create("New call '" + mulEntry.Name + "' (extra +" + EXTRA + ")"));
            }
            
            // Because the total is the adding kind, a DX log that works a new 4P call gets 2
            // points plus 3 mult, which is 5 in all.
            fighter.ActionArgs.Score = (decimal)balls;
            fighter.ActionArgs.Mult = (decimal)mult;
        }
        internal static bool Is4P(string callsign)
        {
            return ZENTALIO.Core.Refbook.RussiaRegion.Regions.IsRegion(callsign, ZENTALIO.Core.Refbook.RussiaRegion.RUS.Республика_Татарстан);

        }
    }
}
