/*
 * Judges each QSO of the contest. BeforeProcessingFighter must run before Evaluate so that the
 * band-change counter exists and includes the current contact. Evaluate then checks round, band,
 * duplicate (same call, band and round) and the band-change limit in that order, and stops at the
 * first hit. A contact that passes scores one point, plus three as mult when its call is new on
 * that band.
 */
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.StarsOfKuban 
{
    internal class Referee: DefaultReferee
    { 
        private const int POINTS = 1;
        private const int POINTS_EXTRA = 3;
        private const int MAX_BAND_CHANGES = 20;
        /// <summary>
        /// Created lazily and kept for the referee's lifetime, so changes accumulate across every
        /// QSO processed.
        /// </summary>
        private ChangeBandCounter bandCounter;

        #region IReferee

        public override void BeforeProcessingFighter(IQSO fighter)
        {
            base.BeforeProcessingFighter(fighter);
            if (bandCounter == null)
                bandCounter = new ChangeBandCounter();

            bandCounter.UpdateBand(fighter);
        }

        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            int roundNumber = this.GetRoundNumber(fighter);
            if (this.DiscoverRoundViolation(fighter, roundNumber))
                return;

            if (this.DiscoverBandViolation(fighter))
                return;
                        
            var entry = new CallBandRoundSingularityEntry(fighter.Fields.RcvdCall
                , fighter.Fields.Band
                , roundNumber);
            if (this.DiscoverDuplicate(fighter, entry))
                return;

            // limit of band change
            if (bandCounter != null && bandCounter.Count > MAX_BAND_CHANGES)
            {
                // The test is strictly greater, so the 20th change still passes and the 21st
                // fails.
                fighter.Diagnosis.Add(ActionDiagnose.Create(
                    string.Format("Limit of band change ({0}) is exceeded", MAX_BAND_CHANGES)));
                fighter.ActionArgs.Approved = false;
                return;
            }

            decimal score = POINTS;
            decimal mult = 0;

            var multEntry = new NameBandMultEntry(fighter.Fields.RcvdCall, fighter.Fields.Band);
            if (this.DiscoverMult(multEntry))
            {
                // For example, the first QSO with a call on a band gets score 1 and mult 3, while
                // a repeat of that call on the same band in another round gets score 1 and mult 0.
                mult = POINTS_EXTRA;
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("New '{0}' at {1} (extra +{2})"
                    , ((DefaultMultEntry)multEntry).Name
                    , multEntry.Band.CaptionMHz
                    , POINTS_EXTRA)));
            }

            fighter.ActionArgs.Score = score;
            fighter.ActionArgs.Mult = mult;
        }

        #endregion 
    }
}
