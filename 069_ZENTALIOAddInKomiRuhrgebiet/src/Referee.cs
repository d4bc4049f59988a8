/*
 * Scores each QSO. A round, band or duplicate finding exits the method before scoring. A QSO whose
 * received exchange is Komi RDA or Ruhrgebiet DOK earns 3 points, plus one mult when DiscoverMult
 * accepts its normalized exchange, band and mode. Any other QSO earns 1 point.
 */
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Utils;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.KomiRuhrgebiet
{
    class Referee : DefaultReferee
    {
        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            if (DiscoverRoundViolation(fighter)) return;
            if (DiscoverBandViolation(fighter)) return;

            // Duplicates are keyed on received call, band and mode, so a station can count again
            // on another band or mode.
            CallBandModeSingularityEntry SE = new CallBandModeSingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Band, fighter.Fields.Mode);
            if (DiscoverDuplicate(fighter, SE)) return;

            int fighterScore = 0;
            int fighterMult = 0;

            if (Helper.IsRuhrDOK(fighter.Fields.RcvdExch) || Helper.IsKomiRDA(fighter.Fields.RcvdExch))
            {
                // we give the statistic points all time, so the counter or band/mode / round ranking have 
                // not to be changed...
                fighterScore = 3;

                // Using the normalized exchange means 'L07' and 'L7' on the same band and mode
                // form one mult key.
                NameBandModeMultEntry ME = new NameBandModeMultEntry(Helper.NormalizeExch(fighter.Fields.RcvdExch), fighter.Fields.Band, fighter.Fields.Mode);
                if (DiscoverMult(ME))
                {
                    fighterMult++;
                    ((IDiagnozable)fighter).Diagnosis.Add(ActionDiagnose.Create(string.Format("Mult '{0}' band {1} mode {2}", fighter.Fields.RcvdExch, fighter.Fields.Band.CaptionMHz, fighter.Fields.Mode)));
                }
            }
            else fighterScore = 1;

            // Both values are assigned even when the mult is zero.
            fighter.ActionArgs.Score = fighterScore;
            fighter.ActionArgs.Mult = fighterMult;
        }
    }
}
