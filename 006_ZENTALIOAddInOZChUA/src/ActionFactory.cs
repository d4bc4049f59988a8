/*
 * Adds contest-specific scoring to the default action framework. The factory sets Cabrillo parsing
 * to the Exch format, makes the total a multiplication, and supplies the Referee type. The referee
 * looks up the operator's own CTY entity once before evaluation. Each QSO is then checked for
 * round, band and duplicate problems, scored by how far the worked station is, and credited a
 * multiplier for each new country on each band.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Refbook.CTY;
using ZENTALIO.Core.Action.Utils;

namespace ZENTALIO.AddIn.OZChUA
{
    public class ActionFactory : DefaultActionFactory
    {
        protected override void PrepareParser(ICabrilloParser parser)
        {
            parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.Exch;
        }

        protected override Type GetRefereeType()
        {
            return typeof(Referee);
        }

        public override void PrepareTotal(IActionBoxTotal total)
        {
            total.Kind = TotalKindEnum.Multiplication;       
        }
    }

    internal class Referee : DefaultReferee
    {
        #region Init & Finalize

        private ICtyEntity fighter_cty;

        /// <summary>
        /// Runs before Evaluate, which relies on fighter_cty set here.
        /// </summary>
        public override void BeforeFight(IActionBox actionBox)
        {
            base.BeforeFight(actionBox);

            fighter_cty = CTY.GetEntity(actionBox.Callsign);
        }

        #endregion

        #region Evaluate fighter

        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            // Each check returns early, so a QSO flagged for round or band is never checked for
            // duplicates.
            if (DiscoverRoundViolation(fighter)) return;
            if (DiscoverBandViolation(fighter)) return;

            // The duplicate key is received call plus band, so the same station worked on another
            // band is not a duplicate.
            CallBandSingularityEntry singleEntry = new CallBandSingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Band);
            if (base.DiscoverDuplicate(fighter, singleEntry)) return;

            // Without the operator's own entity no distance can be judged, so the QSO gets only a
            // diagnosis and Score and Mult are left unset.
            if (fighter_cty == null)
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("CTY entry unknown for callsign '{0}'", fighter.Owner.Callsign)));
                return;
            }

            ICtyEntity ent = CTY.GetEntity(fighter.Fields.RcvdCall);
            if (ent == null)
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("CTY entry unknown for callsign '{0}'", fighter.Fields.RcvdCall)));
                return;
            }

            int scr = 0;
            int mult = 0;            

            Countries.IsArea(ent, Area.Ukraine);

            // Points rise with distance: same country 1, same continent 2, other continent 3.
            if (fighter_cty.IsSameCountry(ent))
            {
                scr = 1;                
            }
            else if (fighter_cty.IsSameContinent(ent))
            {
                scr = 2;
                fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("Country '{0}'", ent.Country)));
            }
            else
            {
                scr = 3;
                fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("Continent '{0}'", ent.Continent)));
            }

            //Multiplier
            NameBandMultEntry multEntry = new NameBandMultEntry(ent.Country, fighter.Fields.Band);

            // Each country counts once per band: the first QSO with a country on 14 MHz gets mult
            // 1, and a later one there gets 0.
            if (DiscoverMult(multEntry))
            {                
                mult = 1;
                fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("'{0}' band {1} (mult +1)", multEntry.Name, multEntry.Band.CaptionMHz)));
            }

            // Only QSOs that pass every earlier check reach these assignments.
            fighter.ActionArgs.Score = scr;            
            fighter.ActionArgs.Mult = mult;
        }

        #endregion
    }
}
