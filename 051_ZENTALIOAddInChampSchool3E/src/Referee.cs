/*
 * Scores each contest QSO. A QSO is rejected once the operator has changed bands more than 30
 * times, or when the inherited round, band or duplicate checks report a violation; otherwise CW
 * earns 3 points and any other mode 2. BeforeProcessingFighter has to run before Evaluate for each
 * QSO, since it updates the band-change count that Evaluate checks. The current band and the
 * counter live in the instance across calls, so the order in which QSOs arrive changes the result.
 */
namespace ZENTALIO.AddIn.ChampSchool3E
{
    using System;
    using ZENTALIO.Core.Action;
    using ZENTALIO.Core.Action.Utils;
    using ZENTALIO.Core.Utils;
    using ZENTALIO.Core.Diagnostics;

    internal class Referee : DefaultReferee
    {
        /// <summary>
        /// Evaluate rejects only when the count goes above this value, so the 31st change is the
        /// first to reject.
        /// </summary>
        private static int MAX_CHANGE_BAND_COUNT = 30;
        private Band currentBand;
        private int changeCounter; 

        public override void BeforeProcessingFighter(IQSO fighter)
        {
            Band newBand = Bands.GetBand(fighter.Fields.FreqKHz);

            // The first QSO only records its band; for example 20m, 40m, 40m, 20m counts two
            // changes.
            if (currentBand != null && !currentBand.Equals(newBand))
            {
                this.changeCounter++;
            }

            currentBand = newBand;
        }

        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            // Nothing here resets the counter, so once it is exceeded every later QSO is rejected
            // too.
            if (this.changeCounter > MAX_CHANGE_BAND_COUNT)
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Change band limit ({0}) exceeded", MAX_CHANGE_BAND_COUNT)));
                fighter.ActionArgs.Approved = false;
                return;
            }

            int round = this.GetRoundNumber(fighter);

            if (DiscoverRoundViolation(fighter, round))
            {
                return;
            }

            if (DiscoverBandViolation(fighter))
            {
                return;
            }

            // Duplicates are judged per call, band, mode and round, so the same station counts
            // again in another round or mode.
            CallBandModeRoundSingularityEntry entry = new CallBandModeRoundSingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Band, fighter.Fields.Mode, round);
            if (DiscoverDuplicate(fighter, entry))
            {
                return;
            }

            int totalScore = 0;

            // Any mode other than CW, compared case-insensitively, scores as SSB.
            if (fighter.Fields.Mode.Equals("CW", StringComparison.OrdinalIgnoreCase))
            {
                totalScore = 3;
                fighter.Diagnosis.Add(ActionDiagnose.Create("CW(+3)"));
            }
            else
            {
                totalScore = 2;
                fighter.Diagnosis.Add(ActionDiagnose.Create("SSB(+2)"));
            }

            fighter.ActionArgs.Score = totalScore;
        }
    }
}
