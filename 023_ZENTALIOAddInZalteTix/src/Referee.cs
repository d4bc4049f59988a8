namespace ZENTALIO.AddIn.ZalteTix
{
    /// <summary>
    /// Sedzia
    /// </summary>
    public class Referee : ZENTALIO.Core.Action.DefaultReferee
    {
        
        /// <summary>
        /// Liczba punktów za polączenie
        /// </summary>
        const int POINTS = 1;

        /// <summary>
        /// Limit minut dla duplikatu
        /// </summary>
        const int MINUTES_BETWEEN_DUPLICATE = 5;

        /// <summary>
        /// Poprzedni korespondent
        /// </summary>
        private PrevPartner prevPartner = null;

        /// <summary>
        /// Przed rozpoczęciem walk
        /// </summary>
        /// <param name="fighterActionBox">skrzynia z dla aktualnego dodatku</param>
        public override void BeforeFight(ZENTALIO.Core.Action.IActionBox fighterActionBox)
        {
            base.BeforeFight(fighterActionBox);
            // The instance is created only once, so it is kept across later calls to this method
            // and is not reset.
            if (this.prevPartner == null)
                this.prevPartner = new PrevPartner(Referee.MINUTES_BETWEEN_DUPLICATE);
            return;
        }

        /// <summary>
        /// Przed przetworzeniem kazdego modelu dla walki
        /// </summary>
        /// <param name="fighter">zawodnik</param>
        public override void BeforeProcessingFighter(ZENTALIO.Core.Action.IQSO fighter)
        {
            base.BeforeProcessingFighter(fighter);
            return;
        }

        /// <summary>
        /// Po przetworzeniu modeli
        /// </summary>
        /// <param name="fighter">aktualny model</param>
        public override void AfterProcessingQSO(ZENTALIO.Core.Action.IQSO fighter)
        {
            base.AfterProcessingQSO(fighter);
            // Records this contact so that the next contact can be checked against it.
            this.prevPartner.AssignFrom(fighter);
            return;
        }

        /// <summary>
        /// Kocowa ocena
        /// </summary>
        /// <param name="fighter">zawodnik</param>
        /// <param name="partner">korespondent</param>
        public override void Evaluate(ZENTALIO.Core.Action.IQSO fighter, ZENTALIO.Core.Action.IQSO partner)
        {
            int round_number = base.GetRoundNumber(fighter);
            // A contact that breaks the round rules is rejected before any other check runs.
            if (base.DiscoverRoundViolation(fighter, round_number))
                return;

            // This runs before the duplicate check so that a mode switch gets its own message
            // instead of a plain duplicate message.
            if (this.prevPartner.IsModeJump(fighter))
            {
                // The message points at the preceding contact, Index - 1, which is the one held in
                // prevPartner.
                fighter.Diagnosis.Add(ZENTALIO.Core.Diagnostics.ActionDiagnose.Create(string.Format("Duplicate [QSO {0}]. Illegal change mode.", fighter.Index - 1)));
                fighter.ActionArgs.Approved = false;
                return;
            }

            // A duplicate is the same received call on the same band, mode and round. Working a
            // station in a different round or mode still counts.
            ZENTALIO.Core.Action.Utils.ISingularityEntry entry = new ZENTALIO.Core.Action.Utils.CallBandModeRoundSingularityEntry(fighter.Fields.RcvdCall,
                fighter.Fields.Band, fighter.Fields.Mode, round_number);
            if (base.DiscoverDuplicate(fighter, entry))
                return;

            #region Evaluate

            decimal score = Referee.POINTS;
            // The contest has no multipliers, so every accepted contact scores 1 point with a
            // multiplier of 0.
            decimal mult = 0;

            #endregion

            fighter.ActionArgs.Score = score;
            fighter.ActionArgs.Mult = mult;
            return;
        }
    }
}
