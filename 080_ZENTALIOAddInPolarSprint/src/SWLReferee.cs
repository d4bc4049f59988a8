/*
 * Scores a listener log with the same rules as Referee: 3 points for an arctic exchange, 1 point
 * otherwise, and at most one multiplier per QSO. It reads the sent call and sent exchange instead
 * of the received ones. Duplicates are keyed on sent call, band and mode, and arctic detection
 * reuses Referee.IsAC. The multiplier scope is copied in BeforeFight, which must run before
 * Evaluate.
 */
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.SWL;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.PolarSprint
{
    public class SWLReferee : DefaultSWLReferee
    {
        /// <summary>
        /// Holds the enum default until BeforeFight finds ActionParams of this type.
        /// </summary>
        MultiplierScopeEnum MULTIPLIER_SCOPE;

        public override void BeforeFight(IActionBox fighterActionBox)
        {
            ActionParams actionParams = Site.ActionParams as ActionParams;

            // A null cast result, from another parameter type, leaves the earlier scope unchanged.
            if (actionParams is ActionParams)
            {
                MULTIPLIER_SCOPE = actionParams.MultiplierScope;
            }
        }

        public override void Evaluate(IQSO observer, IQSO review)
        {
            int roundNumber = GetRoundNumber(observer);

            // Any violation or duplicate returns before Score and Mult are set.
            if (DiscoverRoundViolation(observer, roundNumber))
                return;
            if (DiscoverBandViolation(observer))
                return;

            CallBandModeSingularityEntry entry = new CallBandModeSingularityEntry(observer.Fields.SentCall,
                observer.Fields.Band, observer.Fields.Mode);

            if (DiscoverDuplicate(observer, entry))
                return;

            int score = 0;
            int mult = 0;

            if (Referee.IsAC(observer.Fields.SentExch))
            {
                score = 3;

                // In the Band scope there is one multiplier per arctic station per band, and mode
                // is ignored.
                if (MULTIPLIER_SCOPE == MultiplierScopeEnum.Band)
                {
                    // Band scope keys the multiplier on the sent exchange and band only, so the
                    // same station on another mode adds nothing.
                    NameBandMultEntry multEntry = new NameBandMultEntry(observer.Fields.SentExch, observer.Fields.Band);

                    if (DiscoverMult(multEntry))
                    {
                        mult = 1;
                        observer.Diagnosis.Add(ActionDiagnose.Create(
                            string.Format("Arctic '{0}' band {1} (mult +1)", multEntry.Name, multEntry.Band.CaptionMHz)));
                    }
                }
                else
                {
                    // For the other scopes MultiplierFactory builds the entry from the sent
                    // exchange with round, band and mode.
                    IMultEntry multEntry = MultiplierFactory.GetEntry(MULTIPLIER_SCOPE,
                        observer.Fields.SentExch, roundNumber, observer.Fields.Band, observer.Fields.Mode);

                    if (DiscoverMult(multEntry))
                    {
                        mult = 1;
                        observer.Diagnosis.Add(ActionDiagnose.Create(multEntry.GetCaption()));
                    }
                }
            }
            else
            {
                // Non-arctic stations score 1 point and never add a multiplier.
                score = 1;
            }

            observer.ActionArgs.Score = score;
            observer.ActionArgs.Mult = mult;
        }
    }
}
