/*
 * Scores each QSO for the KPC contest. BeforeFight must run first so the log owner's membership is
 * known. Evaluate then drops QSOs that fail the base round, band or duplicate checks, classifies
 * the partner from the received call and exchange, and takes points from the first matching rule
 * in a fixed priority chain. The chosen rule is also recorded as a diagnosis text.
 */
using ZENTALIO.Core.Action;
using ZENTALIO.Core;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Refbook.CTY;
using ZENTALIO.Core.Refbook.RussiaRegion;

namespace ZENTALIO.AddIn.KPC
{
    class Referee : DefaultReferee
    {
        /// <summary>
        /// Set in BeforeFight; until then it is null, and Evaluate reports unknown membership for
        /// every QSO.
        /// </summary>
        private Membership fighter_membership;

        private static readonly int POINTS_DX_DX = 1;
        private static readonly int POINTS_DX_RUS = 2;
        private static readonly int POINTS_RUS_SAME_CONTINENT = 1;
        private static readonly int POINTS_RUS_DIFF_CONTINENT = 2;
        private static readonly int POINTS_H = 3;
        private static readonly int POINTS_KP = 30;

        #region IReferee Members

        public override void BeforeFight(IActionBox actionBox)
        {
            base.BeforeFight(actionBox);
            this.fighter_membership = new Membership(actionBox);
        }

        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            if (this.DiscoverRoundViolation(fighter))
                return;

            if (this.DiscoverBandViolation(fighter))
                return;

            // The duplicate entry is built from the received callsign alone.
            DefaultSingularityEntry singuriarity = new DefaultSingularityEntry(fighter.Fields.RcvdCall);
            if (this.DiscoverDuplicate(fighter, singuriarity))
                return;

            // On this and the following early returns the QSO's score is never assigned.
            if (Membership.IsNullOrEmpty(this.fighter_membership))
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create("Membership unknown for callsign '" + fighter.Owner.Callsign + "'"));
                return;
            }

            // The partner is classified from what was received, so the exchange the partner sent
            // decides whether the KP rule applies.
            Membership partnerMembership = new Membership(fighter.Fields.RcvdCall, fighter.Fields.RcvdExch);
            if (Membership.IsNullOrEmpty(partnerMembership))
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create("Membership unknown for callsign '" + fighter.Fields.RcvdCall + "'"));
                return;
            }

            // Rule order matters: KP outranks H, and H outranks every Russia/DX pairing. For
            // example, a North American partner sending "KP" scores 30, not 3.
            int points = 0;

            if (partnerMembership.IsKP)
            {
                points = POINTS_KP;
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("KP({0}pts)", POINTS_KP)));
            }
            else if (partnerMembership.IsH)
            {
                points = POINTS_H;
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("H({0}pts)", POINTS_H)));
            }
            else if (partnerMembership.IsRusEU && this.fighter_membership.IsRusAS)
            {
                points = POINTS_RUS_DIFF_CONTINENT;
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Rus AS-EU({0}pts)", POINTS_RUS_DIFF_CONTINENT)));
            }
            else if (partnerMembership.IsRusAS && this.fighter_membership.IsRusEU)
            {
                points = POINTS_RUS_DIFF_CONTINENT;
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Rus EU-AS({0}pts)", POINTS_RUS_DIFF_CONTINENT)));
            }
            else if (partnerMembership.IsRusEU && this.fighter_membership.IsRusEU)
            {
                points = POINTS_RUS_SAME_CONTINENT;
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Rus EU-EU({0}pts)", POINTS_RUS_SAME_CONTINENT)));
            }
            else if (partnerMembership.IsRusAS && this.fighter_membership.IsRusAS)
            {
                points = POINTS_RUS_SAME_CONTINENT;
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Rus AS-AS({0}pts)", POINTS_RUS_SAME_CONTINENT)));
            }
            else if (partnerMembership.IsRus && this.fighter_membership.IsDX)
            {
                points = POINTS_DX_RUS;
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("DX-Rus({0}pts)", POINTS_DX_RUS)));
            }
            else if (partnerMembership.IsDX && this.fighter_membership.IsRus)
            {
                points = POINTS_DX_RUS;
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Rus-DX({0}pts)", POINTS_DX_RUS)));
            }
            else
            {
                points = POINTS_DX_DX;
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("DX-DX({0}pts)", POINTS_DX_DX)));
            }

            // A single rule's value is stored per QSO, and the Adding total kind set in
            // ActionFactory sums these across the log.
            fighter.ActionArgs.Score = points;
        }

        #endregion
    }
}
