/*
 * Scores each QSO. Evaluate checks round timing, bands and duplicates by callsign, band and mode,
 * and stops at the first violation. A passing QSO earns one point. A Russian partner can also add
 * a multiplier for its callsign region per band and another for an exchange starting with "OR" per
 * band. isR3E serves the report grouping in CustomGroupCondition.
 */
namespace ZENTALIO.AddIn.FirstSalute10
{
    using System;
    using ZENTALIO.Core.Action;
    using ZENTALIO.Core.Action.Utils;
    using ZENTALIO.Core.Diagnostics;
    using ZENTALIO.Core.Refbook.CTY;
    using ZENTALIO.Core.Refbook.RussiaRegion;
    using ZENTALIO.Core.Utils;

    public class Referee : DefaultReferee
    {
        #region IReferee

        /// <summary>
        /// The checks run in order, and any Discover call returning true ends evaluation before
        /// Score and Mult are set.
        /// </summary>
        public override void Evaluate(IQSO fighter, IQSO partner)
        { 
            // Номер контеста (блока)
            int roundNumber = GetRoundNumber(fighter);

            // Проверка нарушения временного регламента
            if (this.DiscoverRoundViolation(fighter, roundNumber))
                return;

            // Проверка нарушения диапазонов
            if (this.DiscoverBandViolation(fighter))
                return;

            // Проверка нарушения дубля...
            CallBandModeSingularityEntry singularity = new CallBandModeSingularityEntry(fighter.Fields.RcvdCall,
                fighter.Fields.Band, fighter.Fields.Mode);

            if (this.DiscoverDuplicate(fighter, singularity))
                return;

            // Every QSO that passes the checks scores one point, and mult can reach at most 2.
            int score = 1;
            int mult = 0;

            // Если у принимающего станция России
            if (Countries.IsArea(fighter.Fields.RcvdCall, Area.Russia))
            {
                // Получить область России из позывного
                string russiaRegion = getRusRegion(fighter.Fields.RcvdCall);
                
                // An empty name means Region.GetEntity found no entity for the callsign, so no
                // region multiplier is possible.
                if (!String.IsNullOrEmpty(russiaRegion))
                {
                    NameBandMultEntry multEntry;
                    
                    // Множитель для области России
                    multEntry = new NameBandMultEntry(russiaRegion, fighter.Fields.Band);
                    
                    // A multiplier and a diagnosis line are added only when DiscoverMult returns
                    // true for this name and band pair.
                    if (this.DiscoverMult(multEntry))
                    {
                        mult++;
                        
                        fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("Russia '{0}' band {1} (mult +1)",
                            multEntry.Name, multEntry.Band.CaptionMHz)));
                    }
                }

                // Область из принятого номера
                string r3eRegion = getR3ERegion(fighter.Fields.RcvdExch);
               
                // This is checked independently of the callsign region, so one Russian QSO can add
                // both multipliers on the same band.
                if (!String.IsNullOrEmpty(r3eRegion))
                {
                    // Множитель для Орловской области
                    NameBandMultEntry multEntry = new NameBandMultEntry(r3eRegion, fighter.Fields.Band); 

                    if (this.DiscoverMult(multEntry))
                    {
                        mult++;

                        fighter.Diagnosis.Add(ActionDiagnose.Create(
                            String.Format("R3E '{0}' band {1} (mult +1)", fighter.Fields.RcvdExch, multEntry.Band.CaptionMHz)));
                    }
                }
            }

            // These assignments happen only on the non-violation path, because the early returns
            // skip them.
            fighter.ActionArgs.Score = score;
            fighter.ActionArgs.Mult = mult;
        }

        /// <summary>
        /// Получить область России из позывного
        /// </summary>
        private string getRusRegion(string callsign)
        {
            // Получить описание области по позывному
            IRegionEntity entity = Region.GetEntity(callsign);

            // Если такая не найдена
            if (entity == null)
            {
                // Выходим с пустой строкой
                return String.Empty;
            }

            // The entity name becomes the multiplier key, paired with the band.
            return entity.Name;
        }

        /// <summary>
        /// Получить область из принятого номера
        /// </summary>
        private string getR3ERegion(string value)
        {
            // The match ignores case, so "or12" and "OR12" both qualify, and a value of exactly
            // "OR" passes an empty remainder on.
            if (value.StartsWith("OR", StringComparison.OrdinalIgnoreCase))
            {
                // The prefix is rebuilt as upper-case "OR" and the rest goes through
                // StrUtils.TrimLeadingZeros, so differently typed exchanges share one key form.
                return "OR" + StrUtils.TrimLeadingZeros(value.Substring(2));
            }

            return String.Empty;
        }

        /// <summary>
        /// Является R3E станцией?
        /// </summary>
        public static bool isR3E(string callsign)
        {
            // The test is whether the callsign maps to the RUS.Орловская_область region.
            return Regions.IsRegion(callsign, RUS.Орловская_область);
        }

        #endregion
    }
}
