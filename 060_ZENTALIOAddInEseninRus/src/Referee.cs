/*
 * Scores one contact by stopping early when a round, band or duplicate check reports a violation,
 * and otherwise giving one point plus a multiplier count. Country and Russian region are looked up
 * separately from the received call, each paired with the band, and a diagnosis line is added for
 * each multiplier counted.
 */
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Refbook.CTY;
using ZENTALIO.Core.Refbook.RussiaRegion;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.EseninRus
{
    class Referee : DefaultReferee
    {
        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            int roundNumber = GetRoundNumber(fighter);

            if(DiscoverRoundViolation(fighter, roundNumber))
            {
                return;
            }

            if (DiscoverBandViolation(fighter))
            {
                return;
            }

            // The duplicate key joins received call, band, mode and round.
            CallBandModeRoundSingularityEntry singularity = new CallBandModeRoundSingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Band, fighter.Fields.Mode, roundNumber);

            if (DiscoverDuplicate(fighter, singularity))
            {
                return;
            }

            int score = 0;
            // Ends between 0 and 2: at most one from country and one from region.
            int mult = 0;

            //
            // Очки: 
            //

            score = 1;

            //
            // Множители:
            //
            ICtyEntity entity = CTY.GetEntity(fighter.Fields.RcvdCall);
            if (entity != null)
            {
                NameBandMultEntry countryMult = new NameBandMultEntry(entity.Country, fighter.Fields.Band);

                if (DiscoverMult(countryMult))
                {
                    mult++;
                    fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Country '{0}' band {1}", countryMult.Name, countryMult.Band.CaptionMHz)));
                }
            }
            else
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("CTY entry unknown for callsign '{0}'", fighter.Fields.RcvdCall)));
            }

            // The region lookup runs even when the country lookup failed; a call with no region
            // adds no diagnosis, unlike a missing country entry.
            IRegionEntity region = Region.GetEntity(fighter.Fields.RcvdCall);
            if (region != null)
            {
                NameBandMultEntry regionMult = new NameBandMultEntry(region.Name, fighter.Fields.Band);

                if (DiscoverMult(regionMult))
                {
                    mult++;
                    fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Russia region '{0}' band {1}", regionMult.Name, regionMult.Band.CaptionMHz)));
                }
            }
             
            // For example, counted country and region multipliers give score 1 and mult 2.
            fighter.ActionArgs.Score = score;
            fighter.ActionArgs.Mult = mult;
        }
    }
}
