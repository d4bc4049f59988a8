/*
 * Scores each QSO of a log. BeforeFight runs once per log and caches the log callsign's CTY entity
 * and whether the log's group tag is EXT. For each QSO, BeforeProcessingFighter sets the banned
 * flag from the tail field, and Evaluate then reads it. Evaluate checks round, band and duplicates
 * before it sets distance points and a WPX-prefix multiplier.
 */
namespace ZENTALIO.AddIn.PFOFieldDay
{
    using System;
    using ZENTALIO.Core;
    using ZENTALIO.Core.Action;
    using ZENTALIO.Core.Action.Utils;
    using ZENTALIO.Core.Diagnostics;
    using ZENTALIO.Core.Refbook.CTY;
    using ZENTALIO.Core.Refbook.WPX;
    using System.IO;

    public class Referee : DefaultReferee
    {
        /// <summary>
        /// Looked up once in BeforeFight and may be null, which Evaluate then reports on every QSO
        /// that gets past the duplicate checks.
        /// </summary>
        private ICtyEntity fighter_cty;
        /// <summary>
        /// EXT, compared ignoring case, switches duplicate checking from per-round to
        /// whole-contest.
        /// </summary>
        private bool fighter_is_Extern;
        private bool isBanned;

        /// <summary>
        /// Distance points: 1 for the same country, 2 for another country on the same continent, 3
        /// for another continent.
        /// </summary>
        private static readonly int PTS_SAME_COUNTRY = 1;
        private static readonly int PTS_SAME_CONTINENT = 2;
        private static readonly int PTS_OTHER_CONTINENT = 3;
        internal readonly static string EXT = "EXT";

        public override void BeforeFight(IActionBox actionBox)
        {
            base.BeforeFight(actionBox);

            fighter_cty = CTY.GetEntity(actionBox.Callsign);
            fighter_is_Extern = String.Equals(actionBox.Environment.GroupTag, EXT, StringComparison.OrdinalIgnoreCase);
        }

        public override void BeforeProcessingFighter(IQSO fighter)
        {
            // Only a tail of exactly "-" or "--" bans the QSO; any other value leaves it allowed.
            var callsuffix = fighter.GetField(CabrilloTag.QSO_TAIL);
            if (callsuffix.Equals("-"))
            {
                this.isBanned = true;
                fighter.Diagnosis.Add(ActionDiagnose.Create("Banned JoNP"));
                return;
            }
            else if (callsuffix.Equals("--"))
            {
                this.isBanned = true;
                fighter.Diagnosis.Add(ActionDiagnose.Create("Banned JoA"));
                return;
            }

            // The explicit reset stops a banned QSO's flag from carrying into the next QSO's
            // Evaluate.
            this.isBanned = false;
        }

        public override String GetDiagnoseText_ApproveMissing(IQSO fighter, IMissingFile mf)
        {
            // Only a count of exactly one gets the marker prefix; any other count returns the base
            // text unchanged.
            if (mf.Count == 1)
            {
                return ">>> UNIQUE <<< " + base.GetDiagnoseText_ApproveMissing(fighter, mf);
            }

            return base.GetDiagnoseText_ApproveMissing(fighter, mf);
        }

        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            // A banned QSO is disapproved and gets neither score nor mult from this method.
            if (isBanned)
            {
                fighter.ActionArgs.Approved = false;
                return;
            }

            Int32 round = GetRoundNumber(fighter);

            // Each check below returns early on a violation and leaves Score and Mult unset, so a
            // QSO that fails the round check never reaches the duplicate check.
            if (DiscoverRoundViolation(fighter, round))
            {
                return;
            }

            if (DiscoverBandViolation(fighter))
            {
                return;
            }

            // EXT logs key duplicates on call and band only, so the same call on the same band in
            // round 2 after round 1 is a duplicate; other logs add the round, so it counts again.
            if (fighter_is_Extern)
            {
                CallBandSingularityEntry entry = new CallBandSingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Band);
                if (DiscoverDuplicate(fighter, entry))
                {
                    return;
                }
            }
            else
            {
                CallBandRoundSingularityEntry entry = new CallBandRoundSingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Band, round);
                if (DiscoverDuplicate(fighter, entry))
                {
                    return;
                }
            }

            // Because this check comes after the duplicate checks, duplicates are still caught
            // when the log callsign has no CTY entry.
            if (fighter_cty == null)
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("CTY entry unknown for callsign '{0}'", fighter.Owner.Callsign)));
                return;
            }

            ICtyEntity rcvd_cty = CTY.GetEntity(fighter.Fields.RcvdCall);
            if (rcvd_cty == null)
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("CTY entry unknown for callsign '{0}'", fighter.Fields.RcvdCall)));
                return;
            }

            Int32 pts = 0;
            Int32 mult = 0;

            // Example: a contact in a different country on the same continent scores 2 and adds a
            // Country diagnosis, while same-country contacts add none.
            if (fighter_cty.IsSameCountry(rcvd_cty))
            {
                pts = PTS_SAME_COUNTRY;
            }
            else if (fighter_cty.IsSameContinent(rcvd_cty))
            {
                pts = PTS_SAME_CONTINENT;
                fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("Country '{0}'", rcvd_cty.Country)));
            }
            else
            {
                pts = PTS_OTHER_CONTINENT;
                fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("Continent '{0}'", rcvd_cty.Continent)));
            }

            // The multiplier entry is keyed on prefix plus band, and mult becomes 1 only when
            // DiscoverMult reports that entry.
            String wpx_prefix = WPX.GetPrefix(fighter.Fields.RcvdCall);
            if (!String.IsNullOrEmpty(wpx_prefix))
            {
                NameBandMultEntry entry = new NameBandMultEntry(wpx_prefix, fighter.Fields.Band);
                if (DiscoverMult(entry))
                {
                    mult = 1;
                    fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("WPX '{0}' band {1}", entry.Name, entry.Band.CaptionMHz)));
                }
            }
            else
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("Undefined WPX prefix for '{0}'", fighter.Fields.RcvdCall)));                
            }

            fighter.ActionArgs.Score = pts;
            fighter.ActionArgs.Mult = mult;
        }
    }
}
