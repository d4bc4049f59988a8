/*
 * Scores a contest QSO: a QSO that fails the round, band or duplicate check leaves the method
 * early with no score set here. Otherwise it earns one point, and one mult when the received
 * second exchange field is a new multiplier, which also adds a diagnosis naming it.
 */
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Action.Utils;

namespace ZENTALIO.AddIn.MilitaryRadioContest
{
    class Referee : DefaultReferee
    {
        private static readonly int POINTS = 1;
        private static readonly int MULT = 1;

        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            int roundNumber = this.GetRoundNumber(fighter);

            if (this.DiscoverRoundViolation(fighter, roundNumber)) return;

            if (this.DiscoverBandViolation(fighter)) return;

            // The duplicate check receives both second exchange fields joined by a dash, together
            // with the round number.
            string expl = fighter.Fields.SentExch2 + "-" + fighter.Fields.RcvdExch2;
            CallRoundSingularityEntry entry = new CallRoundSingularityEntry(
                expl, roundNumber
                );

            if (this.DiscoverDuplicate(fighter, entry)) return;

            int points = 0;
            int mult = 0;

            points = Referee.POINTS;

            DefaultMultEntry mEntry = new DefaultMultEntry(
                fighter.Fields.RcvdExch2
                );

            if (this.DiscoverMult(mEntry))
            {
                mult = Referee.MULT;
                fighter.Diagnosis.Add(
                    ActionDiagnose.Create(
                        string.Format("Ext. '{0}'", mEntry.Name)
                        ));
            }

            // Score and mult are written only on this path, so the early returns leave them
            // untouched.
            fighter.ActionArgs.Score = points;
            fighter.ActionArgs.Mult = mult;
        }
    }
}
