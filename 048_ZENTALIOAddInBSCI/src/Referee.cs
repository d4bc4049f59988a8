/*
 * Scores each QSO of a log. BeforeFight runs once per log and resets per-log state.
 * BeforeProcessingFighter runs for each QSO: it resolves the partner's CTY entity and Membership,
 * checks whether a new mult is open and, for multi-op logs, updates the band changer. Evaluate
 * then scores the QSO from those fields, so it must follow BeforeProcessingFighter for the same
 * QSO.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Refbook.CTY;
using ZENTALIO.Core.Utils;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.BSCI
{
    public class Referee : DefaultReferee
    {
        private ICtyEntity fighter_cty;
        private ICtyEntity partner_cty;

        private Membership partner_membership;

        /// <summary>
        /// Point tiers, tried by Evaluate in this order.
        /// </summary>
        static readonly int POINTS_BS_BSCC = 10;
        static readonly int POINTS_ANOTHER_CONTINENT = 5;
        static readonly int POINTS_ANOTHER_ITU = 3;
        static readonly int POINTS_SAME_ITU = 1;

        private bool fighterIsMultiOp;

        private static readonly int MULTIOP_MIN_CHANGE_BAND_MINUTES = 10;
        private MultiOpBandChanger multiOpBandChanger;

        /// <summary>
        /// Set by isHasMult for each QSO. A QSO flagged here is exempt from the band-and-mode rule,
        /// both in MultiOpBandChanger and in Evaluate.
        /// </summary>
        private bool isMult;


        public override void BeforeFight(IActionBox actionBox)
        {
            base.BeforeFight(actionBox);

            fighter_cty = CTY.GetEntity(actionBox.Callsign);
            // Only logs tagged "MultiOp", in any letter case, get band-change checks. Dropping the
            // changer makes each log start with no current band or mode.
            fighterIsMultiOp = string.Equals(actionBox.Environment.GroupTag, "MultiOp", StringComparison.OrdinalIgnoreCase);
            multiOpBandChanger = null;
        }

        public override void BeforeProcessingFighter(IQSO fighter)
        {
            partner_cty = CTY.GetEntity(fighter.Fields.RcvdCall);
            // A partner without a CTY match gets no membership and therefore no mult.
            partner_membership = partner_cty != null ? Membership.Create(partner_cty, fighter.Fields.RcvdExch) : null;

            isMult = isHasMult(fighter, partner_membership);

            if (fighterIsMultiOp)
            {
                if (multiOpBandChanger == null)
                    multiOpBandChanger = new MultiOpBandChanger(MULTIOP_MIN_CHANGE_BAND_MINUTES);
                
                multiOpBandChanger.Process(fighter, isMult);


                // After each multi-op QSO, records the pair being held as a "<band mode>"
                // diagnosis with Empty visibility.
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("<{0} {1}>", multiOpBandChanger.CurrentBand, multiOpBandChanger.CurrentMode), ActionDiagnoseVisibility.Empty));
            }
        }

        private bool isHasMult(IQSO fighter, Membership partner_membership)
        {
            // Runs the same four checks as Evaluate, in the same order and under the same
            // conditions, but uses IsMult and stops at the first hit.
            if (fighter == null || partner_membership == null) return false;

            if (partner_membership.IsBSCC)
            {
                var cmb = new NameBandMultEntry(partner_membership.BSCC, fighter.Fields.Band);
                if (IsMult(cmb)) return true;
            }

            if (partner_membership.IsBSCountry)
            {
                var cmb = new NameBandMultEntry(partner_membership.Country, fighter.Fields.Band);
                if (IsMult(cmb)) return true;
            }

            if (partner_membership.IsHQ)
            {
                var cmb = new NameBandMultEntry(partner_membership.HQ, fighter.Fields.Band);
                if (IsMult(cmb)) return true;
            }

            if (partner_membership.IsITUZone && !partner_membership.IsHQ && !partner_membership.IsBSCC)
            {
                var cmb = new NameBandMultEntry(partner_membership.ITUZone, fighter.Fields.Band);
                if (IsMult(cmb)) return true;
            }   

            return false;
        }

        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            // Each check stops evaluation when it fires. The duplicate key is received call, band
            // and mode, so a station may be worked again on another band or mode.
            if (DiscoverRoundViolation(fighter)) return;
            if (DiscoverBandViolation(fighter)) return;

            var en = new CallBandModeSingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Band, fighter.Fields.Mode);
            if (DiscoverDuplicate(fighter, en)) return;


            // A missing CTY entry on either side leaves the QSO with a diagnosis and no score set
            // here.
            if (fighter_cty == null)
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("CTY entry unknown for callsign '{0}'", fighter.Owner.Callsign)));

                return;
            }

            if (partner_cty == null)
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("CTY entry unknown for callsign '{0}'", fighter.Fields.RcvdCall)));
                return;
            }

            if (partner_membership == null)
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Membership unknown for callsign '{0}'", fighter.Fields.RcvdCall)));
                return;
            }

            // Process has already run for this QSO, so a QSO that has just moved the pair passes.
            // A non-mult QSO off the pair is not approved.
            if (multiOpBandChanger != null && !isMult && !multiOpBandChanger.IsCurrentBandMode(fighter))
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create("Disallowed change band or mode"));
                fighter.ActionArgs.Approved = false;
                return;
            }



            int points = 0;

            int mult = 0;

            // A partner whose prefix is listed, or a BSCC member, scores 10 wherever it is.
            // Otherwise a partner on the same continent but in another ITU zone scores 3.
            if (partner_membership.IsBSCountry || partner_membership.IsBSCC)
            {
                points = POINTS_BS_BSCC;
            }
            else
            {
                if (!partner_cty.IsSameContinent(fighter_cty))
                {
                    points = POINTS_ANOTHER_CONTINENT;
                }
                else
                {
                    if (!partner_cty.IsSameITUZone(fighter_cty))
                    {
                        points = POINTS_ANOTHER_ITU;
                    }
                    else
                    {
                        points = POINTS_SAME_ITU;
                    }
                }
            }


            // Mults are counted per band. A BSCC member in a listed country opens both its code
            // and its country, so a first contact can give mult 2.
            if (partner_membership.IsBSCC)
            {
                var cmb = new NameBandMultEntry(partner_membership.BSCC, fighter.Fields.Band);
                if (DiscoverMult(cmb))
                {
                    mult++;
                    fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("BSCC '{0}' band {1} (mult+1)", cmb.Name, cmb.Band.CaptionMHz)));
                }
            }

            if (partner_membership.IsBSCountry)
            {
                var cmb = new NameBandMultEntry(partner_membership.Country, fighter.Fields.Band);
                if (DiscoverMult(cmb))
                {
                    mult++;
                    fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("BlackSea country '{0}' band {1} (mult+1)", cmb.Name, cmb.Band.CaptionMHz)));
                }
            }

            if (partner_membership.IsHQ)
            {
                var cmb = new NameBandMultEntry(partner_membership.HQ, fighter.Fields.Band);
                if (DiscoverMult(cmb))
                {
                    mult++;
                    fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("HQ '{0}' band {1} (mult+1)", cmb.Name, cmb.Band.CaptionMHz)));
                }
            }

            if (partner_membership.IsITUZone && !partner_membership.IsHQ && !partner_membership.IsBSCC)
            {
                var cmb = new NameBandMultEntry(partner_membership.ITUZone, fighter.Fields.Band);
                if (DiscoverMult(cmb))
                {
                    mult++;
                    fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("ITUZone '{0}' band {1} (mult+1)", cmb.Name, cmb.Band.CaptionMHz)));

                }
            }   

            // BSCC, HQ and ITU zone exclude each other and only the country can add to them, so
            // Mult ranges from 0 to 2. ActionFactory sets the total kind to multiplication.
            fighter.ActionArgs.Score = points;
            fighter.ActionArgs.Mult = mult;

        }        
    }
}
