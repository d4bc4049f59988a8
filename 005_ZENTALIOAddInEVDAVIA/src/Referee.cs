/*
 * Scores each QSO of a log for a contest built around Russian regions. The referee first rejects
 * QSOs with time, band and duplicate faults, then assigns points from how the two stations' CTY
 * entities relate and counts new per-band multipliers. BeforeFight caches the log owner's CTY
 * entity, its Russia flag and a members note file once, and Evaluate reuses them for every QSO, so
 * BeforeFight has to run first. RusRegion supplies the two-letter region test used here for the
 * partner's LOCATION header and also by the report grouping.
 */
using System;

using ZENTALIO.Core;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Refbook.CTY;
using ZENTALIO.Core.Refbook.RussiaRegion;
using ZENTALIO.Core.Utils;

namespace ZENTALIO.AddIn.EVDAVIA
{
    static class RusRegion
    {
        /// <summary>
        /// True only for a non-empty value that equals one of the listed codes exactly, so "sp" or
        /// " SP" fails.
        /// </summary>
        internal static bool IsValidTwoLetter(string val)
        {
            return !string.IsNullOrEmpty(val) && Array.IndexOf(regionsTwoLetter, val) >= 0;
        }

        static string[] regionsTwoLetter = new string[] { 
            "SP", "LO", "KL", "AR", "NO", "VO", "NV", "PS", "MU", "KA", "MA", "MO", 
            "OR", "LP", "TV", "SM", "YR", "KS", "TL", "VR", "TB", "RA", "NN", "IV", 
            "VL", "KU", "KG", "BR", "BO", "VG", "SA", "PE", "SR", "UL", "KI", "TA", 
            "MR", "MD", "UD", "CU", "KR", "KC", "ST", "KM", "SO", "RO",
            "CN", "IN", "AO", "DA", "KB", "AD", "CB", "SV", "PM", "YN", "OB", "BA", 
            "KO", "CB", "SV", "TO", "HM", "YN", "TN", "OM", "NS", "KN", "OB", "KE",
            "BA", "AL", "GA", "KK", "HK", "EA", "SL", "MG", "AM", "CK", "PK", "BU", 
            "YA", "IR", "ZK", "HA", "TU", "KT"
        }; 
    }

    internal class Referee : DefaultReferee
    {
        /// <summary>
        /// Set once per log from the owner's callsign; while it is null, every QSO that passes the
        /// checks gets only a diagnosis and no score.
        /// </summary>
        ICtyEntity fighter_cty;
        bool fighter_is_Russia;

        IActionNoteFile midevio_ru;

        public override void BeforeFight(IActionBox actionBox)
        {
            base.BeforeFight(actionBox);
            // The note file may be absent; isSELMEZO then treats nobody as a member.
            midevio_ru = Site.Utils.GetNoteFile("midevio_ru");
            fighter_cty = CTY.GetEntity(actionBox.Callsign);
            fighter_is_Russia = Countries.IsArea(fighter_cty, Area.Russia);
        }

        /// <summary>
        /// Each check that finds a fault returns before Score and Mult are assigned, so a rejected
        /// QSO never reaches the scoring below. Example: a Russian station working a Russian
        /// station on another continent on 160m gets 2 points, doubled to 4, plus up to three
        /// multipliers: received country, received exchange prefix and partner LOCATION, each
        /// counted only when new for that band.
        /// </summary>
        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            // Попытка определения факта нарушения Условия по времени
            if (DiscoverRoundViolation(fighter)) return;

            if (DiscoverBandViolation(fighter)) return;

            //
            // дубликат QSO - нулевой score'овый вес
            //

            CallBandSingularityEntry mySingle = new CallBandSingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Band);
            // The duplicate key is received call plus band, so the same call on another band still
            // scores.
            if (DiscoverDuplicate(fighter, mySingle)) return;

            //
            // QSO засчитываемый
            //

            // Определение СТЕ

            // составление СТЕ для fighter'а
            if (fighter_cty == null)
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format(
                    "CTY entry unknown for callsign '{0}'", fighter.Owner.Callsign)));
                return;
            }

            // определение СТЕ по полю $CALL
            ICtyEntity rcvdCtyEntity = CTY.GetEntity(fighter.Fields.RcvdCall);
            if (rcvdCtyEntity == null)
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format(
                    "CTY entry unknown for callsign '{0}'", fighter.Fields.RcvdCall)));
                return;
            }

            int score = 0;
            int mult = 0;
            bool rcvd_is_Russia = Countries.IsArea(rcvdCtyEntity, Area.Russia);
                        
            // Определение базового score
            bool isRcvdSELMEZO;
            // When both stations are in Russia, only the continent matters: 1 point on the same
            // continent, 2 otherwise. The member bonus is not checked for such pairs.
            if (fighter_is_Russia && rcvd_is_Russia)
            {
                if (fighter_cty.IsSameContinent(rcvdCtyEntity))
                {
                    score = 1;
                }
                else
                {
                    score = 2;
                    fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Continent '{0}'", rcvdCtyEntity.Continent)));
                }
            }
            else if (isRcvdSELMEZO = isSELMEZO(fighter.Fields.RcvdCall))
            {
                // The member bonus applies whenever at least one side is outside Russia, and it
                // replaces the country and continent scale below.
                score = 4;
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("ECP-RU Member '{0}'", fighter.Fields.RcvdCall)));
            }
            else
            {
                // Same country gives 1 point, same continent 2, otherwise 3.
                if (fighter_cty.IsSameCountry(rcvdCtyEntity))
                {
                    score = 1;
                }
                else if (fighter_cty.IsSameContinent(rcvdCtyEntity))
                {
                    score = 2;
                    fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Country '{0}'", rcvdCtyEntity.Country)));
                }
                else
                {
                    score = 3;
                    fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Continent '{0}'", rcvdCtyEntity.Continent)));
                }
            }


            // 160m-коэффициент
            if (Bands.IsBand(fighter.Fields.Band, CategoryBandEnum.MF160M))
            {
                // Base scores of 1, 2, 3 or 4 become 2, 4, 6 or 8 on 160m.
                score *= 2;
                fighter.Diagnosis.Add(ActionDiagnose.Create("Band 160m: Score*2"));
            }


            // определение новизны mult - Entity
            NameBandMultEntry mult_country_entry = new NameBandMultEntry(rcvdCtyEntity.Country, fighter.Fields.Band);
            // Every multiplier kind is keyed by name plus band, so one country worked on two bands
            // counts twice.
            if (DiscoverMult(mult_country_entry))
            {
                mult++;
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Mult '{0}' band {1}", mult_country_entry.Name, mult_country_entry.Band.CaptionMHz)));
            }


            // определение mult по полю RCVD

            string loc = getLoc(fighter.Fields.RcvdExch2);
            // A missing or empty exchange gives no multiplier; otherwise its first four characters
            // are the key.
            if (!string.IsNullOrEmpty(loc))
            {
                NameBandMultEntry multRcvd = new NameBandMultEntry(loc, fighter.Fields.Band);
                if (DiscoverMult(multRcvd))
                {
                    mult++;
                    fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Mult '{0}' band {1}", multRcvd.Name, multRcvd.Band.CaptionMHz)));
                }
            }


            // определение mult для партнера

            if (rcvd_is_Russia && partner != null)
            {
                // Read from the partner's own log header, so this needs the partner's log to be
                // matched. An invalid or empty value only adds a diagnosis.
                string locPartner = partner.Owner.Header.GetField(CabrilloTag.LOCATION);
                if (RusRegion.IsValidTwoLetter(locPartner))
                {
                    NameBandMultEntry multLoc = new NameBandMultEntry(locPartner, fighter.Fields.Band);
                    if (DiscoverMult(multLoc))
                    {
                        mult++;
                        fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Mult '{0}' band {1}", multLoc.Name, multLoc.Band.CaptionMHz)));
                    }
                }
                else
                {
                    fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format(
                        "Partner invalid LOCATION: '{0}'", locPartner)));
                }
            }

            fighter.ActionArgs.Score = score;
            fighter.ActionArgs.Mult = mult;
        }

        
        /// <summary>
        /// Returns the first four characters, e.g. "ABCDEF" gives "ABCD"; shorter values, empty and
        /// null come back unchanged.
        /// </summary>
        string getLoc(string exch)
        {
            if (exch != null && exch.Length > 4) return exch.Substring(0, 4);
            return exch;
        }

        /// <summary>
        /// Exact match against the midevio_ru note file; false when that file was not found.
        /// </summary>
        bool isSELMEZO(string callsign)
        {
            return midevio_ru != null && midevio_ru.Contains(callsign);
        }
    }
}
