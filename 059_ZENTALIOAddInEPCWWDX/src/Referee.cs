/*
 * Scores each QSO for the contest. After the standard round, band and duplicate checks, it looks
 * up CTY entries for the log owner and the worked station, sets points from same country, same
 * continent or other continent together with the band, and sets mults for maritime mobiles or new
 * country and band pairs. BeforeFight must run before Evaluate, because it caches the owner's
 * entry in fighter_cty, which Evaluate reads for every QSO. Score and Mult are written to
 * ActionArgs only when Evaluate reaches its end; each early return leaves them unwritten.
 */
using System;

using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Utils;
using ZENTALIO.Core.Refbook.CTY;

namespace ZENTALIO.AddIn.EPCWWDX
{
    internal class Referee : DefaultReferee
    {
        /// <summary>
        /// Owner's CTY entry for the current log. Null means every QSO in the log stops with a
        /// diagnosis and is not scored.
        /// </summary>
        private ICtyEntity fighter_cty;

        public override void BeforeFight(IActionBox actionBox)
        {
            base.BeforeFight(actionBox);

            fighter_cty = CTY.GetEntity(actionBox.Callsign);
        }

        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            if (DiscoverRoundViolation(fighter))
                return;

            if (DiscoverBandViolation(fighter))
                return;

            // Duplicates are keyed on received call plus band.
            CallBandSingularityEntry singularity_entry = new CallBandSingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Band);
            if (DiscoverDuplicate(fighter, singularity_entry))
                return;

            if (fighter_cty == null)
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("CTY entry unknown for callsign '{0}'", fighter.Owner.Callsign)));

                return;
            }

            ICtyEntity partner_cty = CTY.GetEntity(fighter.Fields.RcvdCall);
            if (partner_cty == null)
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("CTY entry unknown for callsign '{0}'", fighter.Fields.RcvdCall)));

                return;
            }

            int score_multiplier = 0;
            int mult_multiplier  = 0;

            // Worked example: a station on the same continent gives 3 points on 160 m or 80 m and
            // 2 elsewhere; one on another continent gives 6 on 30 m, 5 on 160 m and 4 on other
            // bands.
            if (fighter_cty.IsSameCountry(partner_cty))
            {
                score_multiplier = 1;
            }
            else if (fighter_cty.IsSameContinent(partner_cty))
            {
                if (Bands.IsBand(fighter.Fields.Band, CategoryBandEnum.MF160M) || Bands.IsBand(fighter.Fields.Band, CategoryBandEnum.HF80M))
                {
                    score_multiplier = 3;
                }
                else
                {
                    score_multiplier = 2;
                }

                fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("Band {0}", fighter.Fields.Band.CaptionMetres)));
            }
            else
            {
                if (Bands.IsBand(fighter.Fields.Band, CategoryBandEnum.HF30M))
                {
                    score_multiplier = 6;
                }
                else if (Bands.IsBand(fighter.Fields.Band, CategoryBandEnum.MF160M))
                {
                    score_multiplier = 5;
                }
                else
                {
                    score_multiplier = 4;
                }

                fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("Continent '{0}' band {1}", partner_cty.Continent, fighter.Fields.Band.CaptionMetres)));
            }

            // A maritime mobile gives 3 mults and skips the country check, so its country and band
            // pair is never passed to DiscoverMult.
            if (isMM(fighter.Fields.RcvdCall))
            {
                mult_multiplier = 3;

                fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("Maritime mobile! '{0}'", fighter.Fields.RcvdCall)));
            }
            else
            {
                NameBandMultEntry multiplier_entry = new NameBandMultEntry(partner_cty.Country, fighter.Fields.Band);
                // When DiscoverMult returns true for this country and band pair, the QSO gets 1
                // mult; otherwise Mult stays 0.
                if (DiscoverMult(multiplier_entry))
                {
                    mult_multiplier = 1;

                    fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("Mult '{0}' band {1}", multiplier_entry.Name, multiplier_entry.Band.CaptionMHz)));
                }
            }

            fighter.ActionArgs.Score = score_multiplier;
            fighter.ActionArgs.Mult  = mult_multiplier;
        }

        private bool isMM(String callsign)
        {
            // Matches "/MM" anywhere in the call, ignoring case, so "ab1cd/mm" counts; a null or
            // empty call never does.
            return !String.IsNullOrEmpty(callsign) && callsign.IndexOf("/MM", StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}
