using ZENTALIO.Core.Action;
using ZENTALIO.Core.Refbook.CTY;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.RUChampExt
{
    /// <summary>
    /// Судья для всероссийского  конкурса RU UHF/SHF-Relay. Правила:
    /// 1) QSO с одним и тем же позывным на одном диапазоне и одной моде = дубликаты
    /// 2) QSO с ретранслятором (контрольный номер из трёх букв) 1 пункт
    /// 3) QSO в своей зоне ITU 1 пункт, на своём континенте 3 пункта, на остальных континентах 5 пунктов
    /// 4) QSO с ретранслятором &lt;новый диапазон или новый ретранслятор&gt; 1 мульт
    /// 5) остальные QSO &lt;новый диапазон или новая зона ITU&gt; 1 мульт
    /// </summary>
    public class Referee: DefaultReferee 
    {
        private static readonly int MULT = 1; //стоимость мульта
        private static readonly int PTS_INT = 1; //очки за ретранслятор
        private static readonly int PTS_SAME_ITU = 1; //очки за собственный ITU
        private static readonly int PTS_SAME_CONTINENT = 3; //очки за собственный континент
        private static readonly int PTS_OTHER_CONTINENT = 5; //очки за остальные континенты
        private ICtyEntity fighter_cty; //запись CTY бойца
        /// <summary>
        /// Выполняется до суда на боксом
        /// </summary>
        /// <param name="actionBox">бокс</param>
        public override void BeforeFight(IActionBox actionBox)
        {
            base.BeforeFight(actionBox);
            this.fighter_cty = CTY.GetEntity(actionBox.Callsign);
        }
        /// <summary>
        /// Оценить бойца
        /// </summary>
        /// <param name="fighter">оцениваемый боец</param>
        /// <param name="partner">боец партнер при наличии</param>
        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            // Round, band and duplicate checks come first, so a rejected contact never gets score
            // or mult, nor claims a multiplier slot.
            if (this.DiscoverRoundViolation(fighter))
                return;
            if (this.DiscoverBandViolation(fighter))
                return;
            // Duplicates are keyed on received call, band and mode; the same call on another band
            // or mode counts again.
            CallBandModeSingularityEntry ent = new CallBandModeSingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Band, fighter.Fields.Mode);
            if(this.DiscoverDuplicate(fighter, ent))
                return;
            int score = 0;
            int mult = 0;
            // Without the owner's CTY entry no zone or continent can be compared, so every contact
            // of this log is left unscored with a diagnosis.
            if (this.fighter_cty == null)
            {
                ((IDiagnozable)fighter).Diagnosis.Add(ActionDiagnose.Create(string.Format("CTY entry unknown for callsign '{0}'", ((IActionBoxOwned)fighter).Owner.Callsign)));
                return;
            }
            // Relay contacts skip the CTY lookup of the received call, so an unknown relay call
            // still scores.
            bool is_int = this.isPartnerInternal(fighter.Fields.RcvdExch);
            ICtyEntity cty = null;
            if (is_int)
            {
                score = PTS_INT;
            }
            else
            {
                cty = CTY.GetEntity(fighter.Fields.RcvdCall);
                if (cty == null)
                {
                    ((IDiagnozable)fighter).Diagnosis.Add(ActionDiagnose.Create(string.Format("CTY entry unknown for callsign '{0}'", fighter.Fields.RcvdCall)));
                    return;
                }
                // Same ITU zone is tested before continent, so a same-zone contact earns 1 point,
                // not 3.
                if (this.fighter_cty.IsSameITUZone(cty))
                {
                    score = PTS_SAME_ITU;
                }
                else if (this.fighter_cty.IsSameContinent(cty))
                {
                    score = PTS_SAME_CONTINENT;
                    ((IDiagnozable)fighter).Diagnosis.Add(ActionDiagnose.Create(string.Format("Country '{0}'", cty.Country)));
                }
                else
                {
                    score = PTS_OTHER_CONTINENT;
                    ((IDiagnozable)fighter).Diagnosis.Add(ActionDiagnose.Create(string.Format("Continent '{0}'", cty.Continent)));
                }
            }
            if (is_int)
            {
                // The relay multiplier is keyed on the three-letter exchange, not the callsign:
                // one per relay per band.
                NameBandMultEntry bent = new NameBandMultEntry(fighter.Fields.RcvdExch, fighter.Fields.Band);
                if (this.DiscoverMult(bent))
                {
                    mult += MULT;
                    ((IDiagnozable)fighter).Diagnosis.Add(ActionDiagnose.Create(string.Format("Exchange '{0}' band {1}", bent.Name, bent.Band.CaptionMHz)));
                }
            }
            else if (cty != null)
            {
                // Other contacts claim one multiplier per ITU zone per band; a repeat zone on that
                // band gives score but mult 0.
                NameBandMultEntry bent = new NameBandMultEntry(cty.ITUZone, fighter.Fields.Band);
                if (this.DiscoverMult(bent))
                {
                    mult += MULT;
                    ((IDiagnozable)fighter).Diagnosis.Add(ActionDiagnose.Create(string.Format("ITU '{0}' band {1}", bent.Name, bent.Band.CaptionMHz)));
                }
            }
            // Score and mult are written only here, so every early return leaves them untouched.
            fighter.ActionArgs.Score = score;
            fighter.ActionArgs.Mult = mult;
        }
        private bool isPartnerInternal(string exch)
        {
            // A relay exchange is exactly three letters, such as "ABC"; null, two or four letters,
            // or any digit makes it a normal station.
            return exch != null && exch.Length == 3 && char.IsLetter(exch, 0) &&  char.IsLetter(exch, 1) && char.IsLetter(exch, 2);
        }
    }
}
