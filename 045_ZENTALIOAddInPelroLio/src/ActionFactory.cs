/*
 * Scores contest contacts: the factory gives the framework the Referee type and sets totals to
 * multiply points by multipliers. For each contact, Referee stops at a round, band or duplicate
 * violation, looks up CTY entries for both stations, and parses the sent and received exchanges
 * into Membership values holding a zone and/or a club. Points come from the zone distance or, when
 * zones are missing, from comparing continents. Each zone or club new to the log adds one
 * multiplier. BeforeFight sets the owner's CTY entry; while it is null, Evaluate only records a
 * diagnosis and returns.
 */
using System;
using ZENTALIO.Core;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Refbook.CTY;

namespace ZENTALIO.AddIn.PelroLio
{
    public class ActionFactory : DefaultActionFactory
    {
        protected override Type GetRefereeType()
        {
            return typeof(Referee);
        }

        public override void PrepareTotal(IActionBoxTotal total)
        {
            total.Kind = TotalKindEnum.Multiplication;
        }
    }

    class Referee : DefaultReferee
    {
        /// <summary>
        /// Owner station's CTY entry, looked up from the log's callsign in BeforeFight.
        /// </summary>
        private ICtyEntity fighter_cty;
        /// <summary>
        /// Owner's membership, built from the SentExch of the first contact that passes every
        /// check, then reused for all later contacts.
        /// </summary>
        private Membership fighter_membership;

        public override void BeforeFight(IActionBox actionBox)
        {
            base.BeforeFight(actionBox);

            //инициируем локальные переменные
            this.fighter_cty = CTY.GetEntity(actionBox.Callsign);
        }

        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            int round = GetRoundNumber(fighter);

            if (DiscoverRoundViolation(fighter, round)) { return; }
            if (DiscoverBandViolation(fighter)) { return; }

            // The duplicate key is received call, band, mode and round, so the same station counts
            // again on another band, mode or round.
            CallBandModeRoundSingularityEntry entry = new CallBandModeRoundSingularityEntry(
                fighter.Fields.RcvdCall, fighter.Fields.Band, fighter.Fields.Mode, round);

            if (DiscoverDuplicate(fighter, entry)) { return; }

            if (fighter_cty == null)
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format(
                    "CTY entry unknown for callsign '{0}'", ((IActionBoxOwned)fighter).Owner.Callsign)));
                return;
            }
            ICtyEntity remote_cty = CTY.GetEntity(fighter.Fields.RcvdCall);
            if (remote_cty == null)
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format(
                    "CTY entry unknown for callsign '{0}'", fighter.Fields.RcvdCall)));
                return;
            }
            // Created once and cached, so later contacts with a different SentExch do not change
            // the owner's zone or club.
            if (this.fighter_membership == null)
            {
                this.fighter_membership = Membership.Create(fighter_cty, fighter.Fields.SentExch);
            }

            Membership remote_membership = Membership.Create(remote_cty, fighter.Fields.RcvdExch);


            int score = 0;
            int mult = 0;
            // Both stations have zones: points equal the zone distance, with a floor of 1 for the
            // same zone; zones 3 and 7 give 4.
            if (fighter_membership.HasZone && remote_membership.HasZone)
            {
                int delta = Math.Abs(fighter_membership.Zone - remote_membership.Zone);
                score = delta == 0 ? 1 : delta;
            }
            else if (fighter_membership.HasZone && !remote_membership.HasZone)
            {
                // Only the owner has a zone: 5 points on the same continent, 10 across continents.
                if (fighter_membership.IsSameContinent(remote_membership)) { score = 5; }
                else { score = 10; }
            }
            else
            {
                // The owner has no zone, whatever the remote has: 3 on the same continent, 6
                // otherwise. IsSameContinent is false when a CTY entry is missing, which gives the
                // higher value.
                if (fighter_membership.IsSameContinent(remote_membership)) { score = 3; }
                else { score = 6; }
            }
            // Zone and club each count once across the whole log. A contact gets Mult increased by
            // 1 for each new one it brings in.
            if (remote_membership.HasZone)
            {
                DefaultMultEntry me_zone = new DefaultMultEntry(remote_membership.Zone.ToString());
                if (DiscoverMult(me_zone))
                {
                    mult = 1;
                    fighter.Diagnosis.Add(ActionDiagnose.Create(
                        string.Format("Zone '{0}' (mult +1)", me_zone.Name)));
                }
            }
            if (remote_membership.HasClub)
            {
                DefaultMultEntry me_club = new DefaultMultEntry(remote_membership.Club);
                if (DiscoverMult(me_club))
                {
                    // Added to any zone multiplier, so one contact brings at most 2.
                    mult += 1;
                    fighter.Diagnosis.Add(ActionDiagnose.Create(
                        string.Format("Club '{0}' (mult +1)", me_club.Name)));
                }
            }

            fighter.ActionArgs.Score = score;
            fighter.ActionArgs.Mult = mult;
        }
    }

    /// <summary>
    /// Parsed exchange: a zone from 1 to 16 (0 means none), an optional club string, and the CTY
    /// entry used for continent checks.
    /// </summary>
    class Membership
    {
        /// <summary>
        /// isZone compares after stripping leading zeros, so "07" matches but "0" and "17" do not.
        /// </summary>
        private static string[] ZONES = new string[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16" };
        protected static char[] ZERO = new char[] { '0' };
        private static string[] CONTINENTS = new string[] { "EU", "AS", "AF", "OC", "SA", "NA" };

        

        private int zone;
        private string club = string.Empty;
        private ICtyEntity cty;
        

        private Membership()
        { 
        }

        public static Membership Create(ICtyEntity cty, string exchValue)
        {
            Membership result = new Membership();
            setValues(result, cty, exchValue);
            return result;
        }

        private static void setValues(Membership m, ICtyEntity cty, string exchValue)
        {
            // An empty exchange keeps every default, including a null cty, so HasZone and HasClub
            // are false and IsSameContinent returns false.
            if (m == null || string.IsNullOrEmpty(exchValue)) { return; }

            m.cty = cty;
            m.zone = 0;
            m.club = string.Empty;

            // TryParse accepts leading zeros, so "07" gives zone 7.
            if (isZone(exchValue))
            {
                int zone;
                if (Int32.TryParse(exchValue, out zone))
                {
                    m.zone = zone;
                }
            }
            else if (isContinent(exchValue))
            {
                //наш корреспондент работает экспедицию!
                return;
            }
            else if (char.IsLetter(exchValue, 0))
            {
                //не определенный клуб без зоны
                m.club = exchValue;
            }
            else if (char.IsDigit(exchValue, 0))
            {
                //зона и клуб
                for (int i = 0; i < exchValue.Length; i++)
                {
                    // Digit-led value: the part before the first letter is tried as a zone.
                    // "12ABC" gives zone 12 and club "ABC", while "20XY" is kept whole as a club.
                    // With no letter at all, as in "17", nothing is set.
                    if (char.IsLetter(exchValue, i))
                    {
                        string zoneValue = exchValue.Substring(0, i);
                        if (isZone(zoneValue))
                        {
                            m.zone = int.Parse(zoneValue);
                            m.club = exchValue.Substring(i);
                        }
                        else
                        {
                            m.club = exchValue;//не понятно что тут получилось, но от греха сохраним
                        }

                        break;
                    }
                }
            }
        }

        private static bool isZone(string value)
        {
            if (string.IsNullOrEmpty(value)) { return false; }

            // TrimStart turns "0" or "00" into an empty string, which is not in ZONES.
            return Array.IndexOf(ZONES, value.TrimStart(ZERO)) >= 0;
        }

        private static bool isContinent(string value)
        {
            return Array.IndexOf(CONTINENTS, value) >= 0;
        }



        public int Zone { get { return this.zone; } }
        public bool HasZone { get { return this.zone != 0; } }

        public string Club { get { return this.club; } }
        public bool HasClub { get { return !string.IsNullOrEmpty(this.club); } }

        public bool IsSameContinent(Membership membership)
        {
            // Returns false rather than throwing when either side has no CTY entry.
            if (this.cty == null || membership == null || membership.cty == null) { return false; }

            return this.cty.IsSameContinent(membership.cty);
        }
    }
}
