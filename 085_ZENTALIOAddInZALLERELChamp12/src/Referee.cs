using System.Linq;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Refbook;
using ZENTALIO.Core.Refbook.RussiaRegion;

namespace ZENTALIO.AddIn.ZALLERELChamp12
{
    /// <summary>
    /// Referee evaluates QSO 
    /// </summary>
    class Referee : DefaultReferee 
    {
        private const int POINTS_ZALLEREL = 3;
        private const int POINTS_OTHER = 1;

        /// <summary>
        /// Evaluates QSO.
        /// </summary>
        /// <param name="fighter">QSO which is evaluated.</param>
        /// <param name="partner">Partner's QSO.</param>
        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            // Receiced call round number
            int roundNumber = GetRoundNumber(fighter);

            // Each check that finds a fault stops evaluation, so a rejected QSO is never scored,
            // counted as a duplicate or counted as a multiplier.
            if (DiscoverRoundViolation(fighter, roundNumber))
            {
                return;
            }

            if (DiscoverBandViolation(fighter))
            {
                return;
            }

            // Duplicate: same received call, band, mode and round.
            CallBandModeRoundSingularityEntry entry =
                new CallBandModeRoundSingularityEntry(fighter.Fields.RcvdCall, 
                    fighter.Fields.Band, fighter.Fields.Mode, roundNumber);

            // The round number is part of the key, so working the same call on the same band and
            // mode in another round is not a duplicate.
            if (DiscoverDuplicate(fighter, entry))
            {
                return;
            }

            int score = 0;
            int mult = 0;

            // Check custom region
            if (isCustomRegion(fighter.Fields.RcvdCall))
            {
                // Contacts with the regional stations earn three points, all others one.
                score = POINTS_ZALLEREL;
            }
            else
            {
                score = POINTS_OTHER;
            }

            // The multiplier key is the received call alone, so each call gives the bonus only
            // once, on its first valid QSO regardless of band, mode or round.
            DefaultMultEntry multEntry = new DefaultMultEntry(fighter.Fields.RcvdCall);

            if (DiscoverMult(multEntry))
            {
                mult = 1;

                fighter.Diagnosis.Add(ActionDiagnose.Create(
                        string.Format("New '{0}' (extra +1)", multEntry.Name)));
            }

            // OK, QSO is Ok
            fighter.ActionArgs.Score = score;

            // Do we get a mult for this call?
            fighter.ActionArgs.Mult = mult;
        }

        /// <summary>
        /// Determines if call is from custom regions
        /// </summary>
        /// <param name="callsign">call to check</param>
        /// <returns>bool value</returns>
        internal static bool isCustomRegion(string callsign)
        {
            // Shared by the referee and the report grouping, so scoring and the separate ranking
            // always agree on which calls belong to the region.
            return Regions.IsRegion(callsign, RUS.Астраханская_область);
        }
    }
}
