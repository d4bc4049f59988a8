/*
 * Scores each contact for this contest and stops early when the round, band or duplicate check
 * returns true. A received exchange of TRC, compared without case, earns 10 points unless the sent
 * exchange is also TRC; every other contact earns 1. When TRC was received, the mult key is the
 * country from the CTY lookup of the received call. Otherwise it is the received exchange text
 * itself, and in both cases it is paired with the band.
 */
using ZENTALIO.Core;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Refbook.CTY;

namespace ZENTALIO.AddIn.LZTRCContest
{
    public class Referee : DefaultReferee
	{
        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            if (DiscoverRoundViolation(fighter))
                return;
            if (DiscoverBandViolation(fighter))
                return;
            // Duplicates are keyed on received call, band and mode, so the same station can count
            // again on another band or mode.
            CallBandModeSingularityEntry sing = new CallBandModeSingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Band, fighter.Fields.Mode);
            if (DiscoverDuplicate(fighter, sing))
                return;
            int pts = 0;
            int mult = 0;
            if (isTrc(fighter.Fields.RcvdExch) && !isTrc(fighter.Fields.SentExch))
            {
                pts = 10;
                fighter.Diagnosis.Add(ActionDiagnose.Create("'TRC' (+10)"));
            }
            else
            {
                pts = 1;
            }
            NameBandMultEntry ment;
            if (isTrc(fighter.Fields.RcvdExch))
            {
                ICtyEntity ce = CTY.GetEntity(fighter.Fields.RcvdCall);
                if (ce != null)
                {
                    ment = new NameBandMultEntry(ce.Country, fighter.Fields.Band);
                }
                else
                {
                    fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("CTY entry unknown for callsign '{0}'", fighter.Fields.RcvdCall)));
                    // A null key skips the mult check, which leaves mult at 0 while the points
                    // still stand.
                    ment = null;
                }
            }
            else
            {
                ment = new NameBandMultEntry(fighter.Fields.RcvdExch, fighter.Fields.Band);
            }
            if (ment != null && DiscoverMult(ment))
            {
                mult = 1;
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Mult '{0}' band {1}", ment.Name, ment.Band.CaptionMHz)));
            }
            fighter.ActionArgs.Score = pts;
            fighter.ActionArgs.Mult = mult;
        }

        private bool isTrc(string value)
        {
            return value.Equals("TRC", System.StringComparison.OrdinalIgnoreCase);
        }
    }
}
