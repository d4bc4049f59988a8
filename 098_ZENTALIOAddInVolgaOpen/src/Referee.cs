/*
 * Scores QSOs for this contest. BeforeFight looks up the log owner's CTY entry.
 * BeforeProcessingFighter reads each QSO's tail marker into the isBanned field, which Evaluate
 * then checks first. Evaluate filters rounds, bands and duplicates, then awards 1 to 3 points from
 * a country and continent comparison and one mult for a WPX prefix and band pair. The two fields
 * are shared between calls, so BeforeProcessingFighter must run before Evaluate for the same QSO.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Refbook.CTY;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Refbook.WPX;

namespace ZENTALIO.AddIn.VolgaOpen
{
    public class Referee : ZENTALIO.Core.Action.DefaultReferee
    {
        /// <summary>
        /// Null when CTY has no entry for the log's callsign; Evaluate then stops on every QSO with
        /// a diagnosis.
        /// </summary>
        private ICtyEntity fighter_cty;
        /// <summary>
        /// Every path through BeforeProcessingFighter assigns this, so one QSO's ban never carries
        /// over to the next.
        /// </summary>
        private Boolean isBanned;

        public override void BeforeFight(IActionBox actionBox)
        {
            base.BeforeFight(actionBox);
            fighter_cty = CTY.GetEntity(actionBox.Callsign);
        }

        public override void BeforeProcessingFighter(IQSO fighter)
        {
            // determine the status
            String status = fighter.GetField(CabrilloTag.QSO_TAIL);

            // the thing we need to mark as "Banned" for JoNP(-) or JoA(--)
            if (status.Equals("-"))
            {
                isBanned = true;
                fighter.Diagnosis.Add(ActionDiagnose.Create("Banned JoNP"));
                return;
            }

            if (status.Equals("--"))
            {
                isBanned = true;
                fighter.Diagnosis.Add(ActionDiagnose.Create("Banned JoA"));
                return;
            }

            // Any other tail value, including an empty one, clears the flag.
            isBanned = false;
        }

        public override string GetDiagnoseText_ApproveMissing(IQSO fighter, IMissingFile mf)
        {
            // Only a count of exactly one gets the UNIQUE prefix; other counts return the base
            // text unchanged.
            if (mf.Count == 1)
            {
                return ">>> UNIQUE <<< " + base.GetDiagnoseText_ApproveMissing(fighter, mf);
            }
            return base.GetDiagnoseText_ApproveMissing(fighter, mf);
        }

        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            // Returns before the round, band, duplicate and scoring steps, so Score and Mult are
            // not set here.
            if (isBanned)
            {
                fighter.ActionArgs.Approved = false; // despite the rest of the validation
                return;
            }

            // filter rounds
            if (DiscoverRoundViolation(fighter))
                return;

            // filter bands
            if (DiscoverBandViolation(fighter))
                return;

            // The duplicate key pairs the received call with the band.
            CallBandSingularityEntry sgtEntryQso = new CallBandSingularityEntry(fighter.Fields.RcvdCall,
                fighter.Fields.Band);

            // duplicates
            if (DiscoverDuplicate(fighter, sgtEntryQso))
                return;

            // for mult and points discovery
            if (fighter_cty == null)
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(
                    String.Format("CTY entry unknown for callsign '{0}'",
                     fighter.Owner.Callsign  // just for message error
                )));
                return;
            }
            // The partner's entry is looked up per QSO, unlike the owner's, which is cached in
            // fighter_cty.
            ICtyEntity partnerCty = CTY.GetEntity(fighter.Fields.RcvdCall);

            if (partnerCty == null)
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(
                    String.Format("CTY entry unknown for callsign '{0}'",
                     fighter.Fields.RcvdCall   // just for message error
                )));
                return;
            }

            // qso points
            int points = 0;
            // Country is tested first. A partner in the same country gets 1, the same continent
            // but another country gets 2, and any other continent gets 3.
            if (fighter_cty.Country.Equals(partnerCty.Country, StringComparison.OrdinalIgnoreCase))
            {
                points = 1;
                fighter.Diagnosis.Add(ActionDiagnose.Create(
                    String.Format("'{0}' (+1)", partnerCty.Country)));
            }
            else if (fighter_cty.Continent.Equals(partnerCty.Continent, StringComparison.OrdinalIgnoreCase))
            {
                points = 2;
                fighter.Diagnosis.Add(ActionDiagnose.Create(
                    String.Format("Country '{0}' (+2)", partnerCty.Country)));
            }
            else
            {
                points = 3;
                fighter.Diagnosis.Add(ActionDiagnose.Create(
                    String.Format("Continent '{0}' (+3)", partnerCty.Continent)));
            }

            // mults
            int mults = 0;
            string prefix = WPX.GetPrefix(fighter.Fields.RcvdCall);
            // A null or empty prefix still keeps the points, but the mult stays 0.
            if (!string.IsNullOrEmpty(prefix))
            {
                NameBandMultEntry mltEntryQso = new NameBandMultEntry(prefix, fighter.Fields.Band);
                // When DiscoverMult returns false, mults stays 0 and no mult diagnosis is added.
                if (DiscoverMult(mltEntryQso))
                {
                    mults = 1;
                    fighter.Diagnosis.Add(ActionDiagnose.Create(
                         String.Format("WPX '{0}' band {1} (mult 1)",
                         mltEntryQso.Name, mltEntryQso.Band.CaptionMHz)));
                }
            }
            else
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(
                   String.Format("Undefined WPX prefix for '{0}'",
                    fighter.Fields.RcvdCall)));
            }

            // Only QSOs that pass every earlier check reach here; early returns leave Score and
            // Mult untouched.
            fighter.ActionArgs.Score = points;
            fighter.ActionArgs.Mult = mults;
        }
    }
}
