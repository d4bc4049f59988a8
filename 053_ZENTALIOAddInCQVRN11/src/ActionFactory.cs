/*
 * Scores each contact for the add-in and makes the contest total the product of points and mults.
 * BeforeProcessingFighter feeds each contact into a ChangeBandPerHour counter, which Evaluate
 * reads first. A contact over the band-change limit is rejected. Otherwise it passes the round,
 * band and duplicate checks, then earns points by exchange and mode. It earns a mult only for an
 * A, M or U exchange.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Utils;

namespace ZENTALIO.AddIn.CQVRN11 {
    public class ActionFactory : DefaultActionFactory {
        protected override Type GetRefereeType() {
            return typeof(Referee);
        }

        /// <summary>
        /// The points are multiplied by the mults.
        /// </summary>
        public override void PrepareTotal(IActionBoxTotal total) {
            total.Kind = TotalKindEnum.Multiplication;
        }
    } // ActionFactory

    // Referee class
    internal class Referee : DefaultReferee {
        /// <summary>
        /// Evaluate rejects only when the count is above this, so ten band changes in one hour are
        /// still allowed and the eleventh is refused.
        /// </summary>
        private static int MAX_CHANGE_BAND_COUNT = 10;

        private ChangeBandPerHour changes = new ChangeBandPerHour();

        public override void BeforeProcessingFighter(IQSO fighter) {
            changes.Update(fighter);
        }

        public override void Evaluate(IQSO fighter, IQSO partner) {
            if (changes.Count > MAX_CHANGE_BAND_COUNT) {
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format(
                    "Change band limit ({0}) exceeded", MAX_CHANGE_BAND_COUNT)));
                fighter.ActionArgs.Approved = false;
                return;
            }

            int roundNumber = GetRoundNumber(fighter);
            if (DiscoverRoundViolation(fighter, roundNumber)) {
                return;
            }
            if (DiscoverBandViolation(fighter)) {
                return;
            }
            // The duplicate key combines call, band and mode, so working the same station on
            // another band or mode is not a duplicate.
            ISingularityEntry callBandEntry = new CallBandModeSingularityEntry(
                fighter.Fields.RcvdCall, fighter.Fields.Band, fighter.Fields.Mode);
            if (DiscoverDuplicate(fighter, callBandEntry)) {
                return;
            }
            int score = 0;
            int mult = 0;
            // An A, M or U exchange earns 3 points in any mode and takes priority over the CW
            // check; any other non-CW mode falls through to the 1-point branch.
            bool isCqvrnExchange = isCQVRN(fighter.Fields.RcvdExch);
            if (isCqvrnExchange) {
                score = 3;
                fighter.Diagnosis.Add(ActionDiagnose.Create("CQ-VRN.RU(+3)"));
            } else if (fighter.Fields.Mode.Equals("CW", StringComparison.OrdinalIgnoreCase)) {
                score = 2;
                fighter.Diagnosis.Add(ActionDiagnose.Create("CW(+2)"));
            } else {
                score = 1;
                fighter.Diagnosis.Add(ActionDiagnose.Create("SSB(+1)"));
            }
            if (isCqvrnExchange) {
                // Mults are keyed by received call alone, and only CQ-VRN exchanges are offered to
                // DiscoverMult.
                DefaultMultEntry multEntry = new DefaultMultEntry(fighter.Fields.RcvdCall);
                if (DiscoverMult(multEntry)) {
                    mult = 1;
                    fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("'{0}'(mult +1)", multEntry.Name)));
                }
            }
            fighter.ActionArgs.Score = score;
            fighter.ActionArgs.Mult = mult;
        } // Evaluate

        private bool isCQVRN(string exch) {
            return string.Equals("A", exch, StringComparison.OrdinalIgnoreCase)
                || string.Equals("M", exch, StringComparison.OrdinalIgnoreCase)
                || string.Equals("U", exch, StringComparison.OrdinalIgnoreCase);
        }
    } // Referee

    // ChangeBandPerHour class
    internal class ChangeBandPerHour {
        private Band lastBand;
        private int count;
        private int lastHour;

        /// <summary>
        /// Only the Hour component is compared, so contacts a day apart at the same hour count as
        /// the same hour.
        /// </summary>
        public void Update(IQSO fighter) {
            if (ReferenceEquals(fighter, null)) {
                return;
            }
            // The counter only moves up when the band differs from the previous contact; consecutive
            // contacts on one band leave the count untouched until a new hour clears it.
            if (ReferenceEquals(lastBand, null) || !lastBand.Equals(fighter.Fields.Band)) {
                lastBand = fighter.Fields.Band;
                DateTime dt = fighter.Fields.DateTime;
                // A band change within the current hour adds one; a band change that opens a new
                // hour restarts at 1, e.g. 20m at 05:10, 40m at 05:20 gives 2, then 80m at 06:05
                // gives 1.
                if (dt.Hour == this.lastHour) {
                    this.count++;
                    return;
                }
                this.count = 1;
                lastHour = fighter.Fields.DateTime.Hour;
            } else if (fighter.Fields.DateTime.Hour != this.lastHour) {
                this.count = 0;
                lastHour = fighter.Fields.DateTime.Hour;
            }
        } // Update

        public int Count {
            get { return this.count; }
        }
    } // ChangeBandPerHour
} // ZENTALIO.AddIn.CQVRN11
