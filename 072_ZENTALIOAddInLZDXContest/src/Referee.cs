/*
 * Scores one log's QSOs for the LZ DX contest. BeforeFight looks up the box callsign in CTY and
 * keeps the result in fighter_cty, which Evaluate reads, so BeforeFight must run before any QSO is
 * evaluated. Evaluate stops early on round, band or duplicate violations, or when a needed CTY
 * entry is missing. Otherwise it sets a point value from the LZ prefix or the continent and a mult
 * flag from the received exchange. Each step adds a diagnosis text to the QSO.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Refbook.CTY;
using ZENTALIO.Core.Refbook;

namespace ZENTALIO.AddIn.LZDXContest
{
    public class Referee : DefaultReferee
    {
        private ICtyEntity fighter_cty;

        /// <summary>
        /// The 28 accepted two-letter region exchanges, all upper case, because getMultValue
        /// upper-cases the exchange before the lookup.
        /// </summary>
        private static readonly string[] BULGARIA_REGIONS = new string[] { 
            "BL", "BU", "DO", "GA", "HA", "KA", "KD", "LV", "MN", "PA",
            "PD", "PK", "PL", "RS", "RZ", "SF", "SL", "SM", "SN", "SO", 
            "SS", "SZ", "TA", "VD", "VN", "VR", "VT", "YA" };

        /// <summary>
        /// A plain prefix test that ignores case, so "lz1xx" counts as Bulgarian; a null callsign
        /// throws.
        /// </summary>
        private bool isBulgarian(string callsign)
        {
            return callsign.StartsWith("LZ", StringComparison.OrdinalIgnoreCase);
        }

        public override void BeforeFight(IActionBox actionBox)
        {
            base.BeforeFight(actionBox);
            // Null when CTY has no entry for the box callsign; Evaluate then reports that on every
            // QSO and leaves it unscored.
            fighter_cty = CTY.GetEntity(actionBox.Callsign);
        }

        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            //validation number 1: round not in LZDX contests
            if (DiscoverRoundViolation(fighter)) return;
            //validation number 2: bands & modes not in LZDX contests
            if (DiscoverBandViolation(fighter)) return;

            //validate duplicates
            CallBandModeSingularityEntry singularity = new CallBandModeSingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Band, fighter.Fields.Mode);
            // A duplicate is the same received call on the same band and mode; a repeat is stopped
            // here before any score or mult is set.
            if (DiscoverDuplicate(fighter, singularity)) return;

            //check if own entity for score
            if (fighter_cty == null)
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("CTY entry unknown for callsign '{0}'", fighter.Owner.Callsign)));
                return;
            }

            //score evaluation
            int score = 0;
            int mult = 0;

            ICtyEntity rcvdCallEntity;
            // The LZ test comes before any CTY lookup of the received call, so LZ calls score
            // without needing a CTY entry: 1 point between two LZ stations, 10 when a foreign
            // station works an LZ station.
            if (isBulgarian(fighter.Fields.RcvdCall))
            {
                if (isBulgarian(fighter.Owner.Callsign))
                    score = 1;
                else
                {
                    score = 10;
                    fighter.Diagnosis.Add(ActionDiagnose.Create("'LZ' (+10)"));
                }
            }
            else
            {
                rcvdCallEntity = CTY.GetEntity(fighter.Fields.RcvdCall);
                if (rcvdCallEntity == null)
                {
                    fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("CTY entry unknown for callsign '{0}'", fighter.Fields.RcvdCall)));
                    return;
                }

                // The continents are compared ignoring case; a different continent gives 3 points
                // and the same continent gives 1.
                if (!fighter_cty.Continent.Equals(rcvdCallEntity.Continent, StringComparison.OrdinalIgnoreCase))
                {
                    score = 3;
                    fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("Continent '{0}' (+3)", rcvdCallEntity.Continent)));
                }
                else
                    score = 1;
            }

            //mult evaluation
            string multvalue = getMultValue(fighter.Fields.RcvdExch);
            // An invalid exchange keeps the QSO's points but leaves mult at 0.
            if (!String.IsNullOrEmpty(multvalue))
            {
                NameBandMultEntry mult_entry = new NameBandMultEntry(fighter.Fields.RcvdExch, fighter.Fields.Band);
                // Mult becomes 1 only when DiscoverMult accepts this exchange and band pair;
                // otherwise it stays 0 and no mult diagnosis is added.
                if (DiscoverMult(mult_entry))
                {
                    mult = 1;
                    fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("Mult '{0}' band {1}", mult_entry.Name, mult_entry.Band.CaptionMHz)));
                }
            }
            else
                fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("Invalid mult value '{0}'", fighter.Fields.RcvdExch)));

            //calculate total
            fighter.ActionArgs.Score = score;
            // Only Score and Mult are written here; this method sets no Total.
            fighter.ActionArgs.Mult = mult;
        }

        /// <summary>
        /// Returns the upper-cased exchange when it is a listed region or parses as a positive
        /// integer; otherwise null. For example, "sf" gives "SF" and "12" gives "12", while "0",
        /// "-3" and "XX" give null.
        /// </summary>
        private string getMultValue(string exch)
        {
            if (String.IsNullOrEmpty(exch))
                return null;

            string regioncand = exch.ToUpper();
            if (Array.IndexOf(BULGARIA_REGIONS, regioncand) >= 0)
                return regioncand;

            int ion = 0;
            if (Int32.TryParse(regioncand, out ion) && ion > 0)
                return regioncand;

            return null;
        }
    }
}
