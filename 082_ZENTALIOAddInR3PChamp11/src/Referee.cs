/*
 * Scores one contact of a participant log. A contact with a round or band violation is rejected,
 * as is a repeat of the same received call, band, mode and round. Any other contact is worth one
 * point and can add up to two multipliers: one for its country and one for its Russian region,
 * each counted when DiscoverMult accepts it.
 */
using System;

using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;

using ZENTALIO.Core.Refbook.CTY;
using ZENTALIO.Core.Refbook.RussiaRegion;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.R3PChamp11
{
    class Referee : DefaultReferee
    {
        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            // get round
            int round = GetRoundNumber(fighter);


            // violations
            if ( DiscoverRoundViolation(fighter, round) ) { return; }

            // The checks run in order, and each early return skips all later steps, so Score and
            // Mult are not assigned for a rejected contact.
            if ( DiscoverBandViolation(fighter) ) { return; }


            // duplicate
            CallBandModeRoundSingularityEntry singularity = new CallBandModeRoundSingularityEntry(
                    fighter.Fields.RcvdCall,
                    fighter.Fields.Band,
                    fighter.Fields.Mode,
                    round);

            // The round is part of the key, so the same call on the same band and mode in another
            // round is a separate entry.
            if ( DiscoverDuplicate(fighter, singularity) ) { return; }


            // score, mult
            int score = 1;
            // mult ends between 0 and 2; for example, a contact that brings both a new country and
            // a new region gives score 1 and mult 2.
            int mult = 0;

            // country
            ICtyEntity ctyEntity = CTY.GetEntity(fighter.Fields.RcvdCall);
            // A callsign with no CTY entity adds no country multiplier, but the contact still
            // scores.
            if (ctyEntity != null)
            {
                DefaultMultEntry countryMult = new DefaultMultEntry(ctyEntity.Country);

                if ( DiscoverMult(countryMult) )
                {
                    mult++;
                    fighter.Diagnosis.Add( ActionDiagnose.Create(String.Format("Country '{0}' (mult +1)", countryMult.Name)) );
                }
            }


            // region
            IRegionEntity regionEntity = Region.GetEntityWithCheck(fighter.Fields.RcvdCall);
            if (regionEntity != null)
            {
                DefaultMultEntry regionMult = new DefaultMultEntry(regionEntity.Name);

                if ( DiscoverMult(regionMult) )
                {
                    mult++;
                    fighter.Diagnosis.Add( ActionDiagnose.Create(String.Format("Russia region '{0}' (mult +1)", regionMult.Name)) );
                }
            }


            // out
            fighter.ActionArgs.Score = score;
            fighter.ActionArgs.Mult = mult;
        }
    }
}
