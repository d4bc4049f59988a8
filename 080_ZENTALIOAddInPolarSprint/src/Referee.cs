/*
 * Scores each QSO after round, band and duplicate checks. A contact whose received exchange starts
 * with AC earns 3 points and may add one multiplier; any other contact earns 1 point. The
 * multiplier scope is copied from ActionParams in BeforeFight, so that call must come before
 * Evaluate for the configured scope to apply. Duplicates are keyed on received call, band and
 * mode.
 */
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Utils;

namespace ZENTALIO.AddIn.PolarSprint
{
    public class Referee : DefaultReferee
    {
        /// <summary>
        /// Keeps the enum's default value until BeforeFight finds ActionParams of this type.
        /// </summary>
        MultiplierScopeEnum MULTIPLIER_SCOPE;

        public override void BeforeFight(IActionBox fighterActionBox)
        {
            ActionParams actionParams = Site.ActionParams as ActionParams;

            // The 'as' cast yields null for any other parameter type, and the previous scope then
            // stays in place.
            if (actionParams is ActionParams)
            {
                MULTIPLIER_SCOPE = actionParams.MultiplierScope;
            }
        }

        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            // The round number is used by the round check and by the entries of scopes other than
            // Band.
            int roundNumber = GetRoundNumber(fighter);

            // A round, band or duplicate hit ends evaluation here, so Score and Mult are never
            // assigned.
            if (DiscoverRoundViolation(fighter, roundNumber))
                return;
            if (DiscoverBandViolation(fighter))
                return;

            CallBandModeSingularityEntry entry = new CallBandModeSingularityEntry(fighter.Fields.RcvdCall,
                fighter.Fields.Band, fighter.Fields.Mode);

            if (DiscoverDuplicate(fighter, entry))
                return;

            int score = 0;
            int mult = 0;

            if (IsAC(fighter.Fields.RcvdExch))
            {
                score = 3;

                // In the Band scope there is one multiplier per arctic station per band, and mode
                // is ignored.
                if (MULTIPLIER_SCOPE == MultiplierScopeEnum.Band)
                {
                    NameBandMultEntry multEntry = new NameBandMultEntry(fighter.Fields.RcvdExch, fighter.Fields.Band);

                    // Mult becomes 1 only when DiscoverMult accepts the entry, so one QSO adds at
                    // most one multiplier.
                    if (DiscoverMult(multEntry))
                    {
                        mult = 1;
                        fighter.Diagnosis.Add(ActionDiagnose.Create(
                            string.Format("Arctic '{0}' band {1} (mult +1)", multEntry.Name, multEntry.Band.CaptionMHz)));
                    }
                }
                else
                {
                    // For the other scopes MultiplierFactory builds the entry from the scope,
                    // exchange, round, band and mode.
                    IMultEntry multEntry = MultiplierFactory.GetEntry(MULTIPLIER_SCOPE,
                        fighter.Fields.RcvdExch, roundNumber, fighter.Fields.Band, fighter.Fields.Mode);

                    if (DiscoverMult(multEntry))
                    {
                        mult = 1;
                        fighter.Diagnosis.Add(ActionDiagnose.Create(multEntry.GetCaption()));
                    }
                }
            }
            else
            {
                // Non-arctic contacts score 1 point and never add a multiplier.
                score = 1;
            }

            fighter.ActionArgs.Score = score;
            fighter.ActionArgs.Mult = mult;
        }

        internal static bool IsAC(string value)
        {
            return value.StartsWith("AC", System.StringComparison.OrdinalIgnoreCase);
        }

        internal static string GetNormalizeExch(string value)
        {
            // Arctic codes are rebuilt with an upper-case prefix and a zero-stripped tail, so
            // 'ac012' becomes 'AC12'. Other values come back unchanged.
            return IsAC(value) ? "AC" + StrUtils.TrimLeadingZeros(value.Substring(2)) : value;
        }
    }
}
