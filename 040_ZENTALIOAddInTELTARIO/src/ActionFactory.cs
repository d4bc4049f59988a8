/*
 * Scores contest QSOs for this add-in. The factory names Referee as its referee type and sets the
 * total to multiply. For each QSO, Referee works out the round and stops on a round or band
 * violation or a duplicate. Otherwise it scores CW at 3 and any other mode at 1. It sets the
 * multiplier to 1 when DiscoverMult accepts the exchange, band and round entry.
 */
using System;
using ZENTALIO.Core;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.TELTARIO {
    public class ActionFactory : DefaultActionFactory {
        /// <summary>
        /// Names Referee as the referee type for this factory.
        /// </summary>
        protected override Type GetRefereeType() {
            return typeof(Referee);
        }

        /// <summary>
        /// Totals are multiplied here, while the SWL factory adds them.
        /// </summary>
        public override void PrepareTotal(IActionBoxTotal total) {
            total.Kind = TotalKindEnum.Multiplication;
        }
    }

    internal class Referee : DefaultReferee {
        public override void Evaluate(IQSO fighter, IQSO partner) {
            // определяем тур
            int round = GetRoundNumber(fighter);
            
            // Any early return leaves Score and Mult unset by this method.
            if (DiscoverRoundViolation(fighter, round)) return;
            if (DiscoverBandViolation(fighter)) return;

            // The duplicate key is received call, band, mode and round, so the same call is
            // allowed again in another mode or round.
            CallBandModeRoundSingularityEntry singularEntry = new CallBandModeRoundSingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Band, fighter.Fields.Mode, round);
            if (DiscoverDuplicate(fighter, singularEntry)) return;

            // Счет
            int score = 0;
            int mult = 0;
            // Comparison ignores case, so "cw" also scores 3; every other mode, even an empty one,
            // scores 1.
            if (fighter.Fields.Mode.Equals("CW", StringComparison.OrdinalIgnoreCase))
            {
                score = 3;
            }
            else
            {
                score = 1;
            }

            // The multiplier entry is the received exchange (the RDA name), band and round.
            NameBandRoundMultEntry multEntry = new NameBandRoundMultEntry(fighter.Fields.RcvdExch, fighter.Fields.Band, round);
            if (DiscoverMult(multEntry))
            {
                mult = 1;
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("RDA '{0}' band {1} round {2}", multEntry.Name, multEntry.Band.CaptionMHz, multEntry.Round)));
            }

            fighter.ActionArgs.Score = score;
            fighter.ActionArgs.Mult = mult;
        }
   }
}
