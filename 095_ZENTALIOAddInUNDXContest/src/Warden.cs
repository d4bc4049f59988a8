/*
 * Scores a contest in which stations in the Kazakhstan area and stations elsewhere earn QSO points
 * from different tables, with the total computed from points and multipliers. ActionFactory
 * supplies Referee as the scorer, sets the total kind, and registers the regional report under an
 * identity string. Referee caches the log owner's CTY entry in BeforeFight and reads it in
 * Evaluate for every QSO, so BeforeFight must run for an action box before its QSOs are evaluated.
 * Referee.GetKDA is also used by the report to group participants.
 */
using System;

using ZENTALIO.Core;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Action.Reporting;
using ZENTALIO.Core.Refbook.CTY;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.UNDXContest
{
    public class ActionFactory : DefaultActionFactory
    {
        protected override Type GetRefereeType()
        {
            return typeof(Referee);
        }

        public override void PrepareTotal(
            IActionBoxTotal total)
        {
            // The points are multiplied by the mults.
            total.Kind = TotalKindEnum.Multiplication;
        }

        public override ICustomReportItems GetCustomReports()
        {
            CustomReportItems reports = new CustomReportItems();

            // This identity string must equal the one tested in GetCustomReportType; otherwise,
            // selecting the report falls through to the base lookup.
            reports.Add(CustomReportItem.Create(
                ReportUNRegionScores.REPORT_NAME,
                "6b15b07a-7da7-4e82-b5ca-6541a3f9eff4"));

            return reports;
        }

        protected override Type GetCustomReportType(string identity)
        {
            if (identity == "6b15b07a-7da7-4e82-b5ca-6541a3f9eff4")
            {
                return typeof(ReportUNRegionScores);
            }

            return base.GetCustomReportType(identity);
        }
    }
        
    public class Referee : DefaultReferee
    {
        // UN Country
        private const int UN_POINTS_SAME_COUNTRY = 2;
        private const int UN_POINTS_SAME_CONTINENT = 3;
        private const int UN_POINTS_ANOTHER_CONTINENT = 5;

        // DX Country
        private const int DX_POINTS_KAZAKHSTAN = 10;
        private const int DX_POINTS_SAME_COUNTRY = 2;
        private const int DX_POINTS_SAME_CONTINENT = 3;
        private const int DX_POINTS_ANOTHER_CONTINENT = 5;

        /// <summary>
        /// Both fields are refreshed for each action box in BeforeFight. When the owner's callsign
        /// has no CTY match, fighter_cty stays null and Evaluate then rejects every QSO of that
        /// box.
        /// </summary>
        private ICtyEntity fighter_cty;
        private bool fighter_isKazakhstan;

        public override void BeforeFight(IActionBox actionBox)
        {
            base.BeforeFight(actionBox);

            fighter_cty = CTY.GetEntity(actionBox.Callsign);
            // Area.Kazakhstan marks a station as Kazakh here; the same test is used for the worked station
            // below.
            fighter_isKazakhstan = Countries.IsArea(fighter_cty, Area.Kazakhstan);
        }

        /// <summary>
        /// Stops early, without setting score or mult here, on a round, band or duplicate finding,
        /// or when either callsign lacks a CTY entry. Otherwise it picks points from one table and
        /// counts up to two new multipliers.
        /// </summary>
        public override void Evaluate(
            IQSO fighter, 
            IQSO partner)
        {
            if (DiscoverRoundViolation(fighter))
            {
                return;
            }

            if (DiscoverBandViolation(fighter))
            {
                return;
            }

            // Duplicates are keyed on worked callsign, band and mode, so the same call on another
            // band or mode counts as a separate contact.
            CallBandModeSingularityEntry singularity =
                new CallBandModeSingularityEntry(
                fighter.Fields.RcvdCall,
                fighter.Fields.Band,
                fighter.Fields.Mode);

            if (DiscoverDuplicate(fighter, singularity))
            {
                return;
            }

            if (fighter_cty == null)
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("CTY entry unknown for callsign '{0}'", ((IActionBoxOwned)fighter).Owner.Callsign)));
                return;
            }
            
            ICtyEntity cty = CTY.GetEntity(fighter.Fields.RcvdCall);

            if (cty == null)
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("CTY entry unknown for callsign '{0}'", fighter.Fields.RcvdCall)));
                return;
            }
            
            int points = 0;
            int mult = 0;

            bool replied_station_isKazakhstan = Countries.IsArea(cty, Area.Kazakhstan);
            
            // Kazakh owners use the UN table: 2 for the same country, 3 for the same continent, 5
            // otherwise. Other owners get 10 for any Kazakh station first, then 2, 3 or 5 by the
            // same tests. For example, a non-Kazakh owner working a Kazakh station on the same
            // continent still scores 10.
            if (fighter_isKazakhstan)
            {
                if (fighter_cty.Country.Equals(cty.Country, StringComparison.OrdinalIgnoreCase))
                {
                    points = UN_POINTS_SAME_COUNTRY;

                    fighter.Diagnosis.Add(
                        ActionDiagnose.Create(
                        string.Format("'{0}' ({1}pts)", cty.Country, UN_POINTS_SAME_COUNTRY)));
                }
                else if (fighter_cty.Continent.Equals(cty.Continent, StringComparison.OrdinalIgnoreCase))
                {
                    points = UN_POINTS_SAME_CONTINENT;

                    fighter.Diagnosis.Add(
                        ActionDiagnose.Create(
                        string.Format("'{0}' ({1}pts)", cty.Country, UN_POINTS_SAME_CONTINENT)));
                }
                else
                {
                    points = UN_POINTS_ANOTHER_CONTINENT;

                    fighter.Diagnosis.Add(
                       ActionDiagnose.Create(
                        string.Format("Continent '{0}' ({1}pts)", cty.Continent, UN_POINTS_ANOTHER_CONTINENT)));
                }
            }
            else
            {
                if (replied_station_isKazakhstan)
                {
                    points = DX_POINTS_KAZAKHSTAN;

                    fighter.Diagnosis.Add(
                       ActionDiagnose.Create(
                        string.Format("'{0}' ({1}pts)", "Kazakhstan", DX_POINTS_KAZAKHSTAN)));
                }
                else if (fighter_cty.Country.Equals(cty.Country, StringComparison.OrdinalIgnoreCase))
                {
                    points = DX_POINTS_SAME_COUNTRY;

                    fighter.Diagnosis.Add(
                        ActionDiagnose.Create(
                        string.Format("'{0}' ({1}pts)", cty.Country, DX_POINTS_SAME_COUNTRY)));
                }
                else if (fighter_cty.Continent.Equals(cty.Continent, StringComparison.OrdinalIgnoreCase))
                {
                    points = DX_POINTS_SAME_CONTINENT;

                    fighter.Diagnosis.Add(
                        ActionDiagnose.Create(
                        string.Format("'{0}' ({1}pts)", cty.Country, DX_POINTS_SAME_CONTINENT)));
                }
                else
                {
                    points = DX_POINTS_ANOTHER_CONTINENT;

                    fighter.Diagnosis.Add(
                       ActionDiagnose.Create(
                        string.Format("Continent '{0}' ({1}pts)", cty.Continent, DX_POINTS_ANOTHER_CONTINENT)));
                }
            }
            
            // Each country counts as a multiplier once per band: a repeat on the same band adds
            // nothing, while the same country on a new band adds one.
            NameBandMultEntry countryMult =
                new NameBandMultEntry(cty.Country, fighter.Fields.Band);

            if (DiscoverMult(countryMult))
            {
                mult++;

                fighter.Diagnosis.Add(
                    ActionDiagnose.Create(
                    string.Format("Country '{0}' band {1} (mult +1)", countryMult.Name, countryMult.Band.CaptionMHz)));
            }

            // A second per-band multiplier comes from the received exchange, but only when the
            // worked station is Kazakh and the exchange passes isKDA, so one QSO can add 0, 1 or 2
            // to mult.
            if (replied_station_isKazakhstan && isKDA(fighter.Fields.RcvdExch))
            {
                NameBandMultEntry kdaMult =
                    new NameBandMultEntry(fighter.Fields.RcvdExch, fighter.Fields.Band);

                if (DiscoverMult(kdaMult))
                {
                    mult++;

                    fighter.Diagnosis.Add(
                        ActionDiagnose.Create(
                        string.Format("KDA '{0}' band {1} (mult +1)", kdaMult.Name, kdaMult.Band.CaptionMHz)));                    
                }
            }
            
            // A QSO that passes every check ends with points of 2, 3, 5 or 10 and a mult of 0 to
            // 2.
            fighter.ActionArgs.Score = (decimal)points;
            fighter.ActionArgs.Mult = (decimal)mult;
        }

        /// <summary>
        /// Accepts exactly one letter followed by two digits: "A12" passes, while "AB1", "12A" and
        /// "A1" fail. char.IsLetter and char.IsDigit accept Unicode letters and digits, not only
        /// ASCII.
        /// </summary>
        private static bool isKDA(string exch)
        {
            return !string.IsNullOrEmpty(exch) && 
              exch.Length == 3 &&  
              char.IsLetter(exch, 0) &&
              char.IsDigit(exch, 1) &&
              char.IsDigit(exch, 2);
        }

        /// <summary>
        /// Reads only the sent exchange of the box's first QSO and returns it if it passes isKDA.
        /// It returns null for a null box, an empty log or a non-matching exchange.
        /// </summary>
        internal static string GetKDA(IActionBox actionBox)
        {
            if (actionBox != null &&
                actionBox.QSO.Count > 0 &&
                isKDA(((IQSO)actionBox.QSO[0]).Fields.SentExch))
            {
                return ((IQSO)actionBox.QSO[0]).Fields.SentExch;
            }

            return null;
        }
    }
}
