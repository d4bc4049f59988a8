/*
 * Referees each QSO of a log. A QSO whose tail field is "-" or "--" is banned, and one whose
 * partner has such a tail is rejected. The rest go through the inherited round, band and duplicate
 * checks before scoring. BeforeProcessingFighter must run before Evaluate for the same QSO,
 * because it fills the two fields that Evaluate reads.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Action.Utils;

namespace ZENTALIO.AddIn.VolgaOpenExtern
{
    /// <summary>
    /// Referee
    /// </summary>
    public class Referee : DefaultReferee
    {
        /// <summary>
        /// Both flags hold only for the fighter most recently passed to BeforeProcessingFighter.
        /// </summary>
        bool isInternMember;
        bool isBanned;

		/// <summary>
		/// Executes the proper code before the processing a fighter.
		/// </summary> 
		/// <param name="fighter">The fighter.</param>
		public override void BeforeProcessingFighter(IQSO fighter)
		{
			isInternMember = Intern.Contains(fighter.Fields.RcvdCall);
            string sTail = fighter.GetField(CabrilloTag.QSO_TAIL);
            if (sTail.Equals("-")){
                isBanned = true;
                fighter.Diagnosis.Add(ActionDiagnose.Create("Banned JoNP"));
            }
            else
                if (sTail.Equals("--"))
                {
                    isBanned = true;
                    fighter.Diagnosis.Add(ActionDiagnose.Create("Banned JoA"));
                }
                else
                    isBanned = false;
		}

        private bool isParnterBanned(IQSO partner)
        {
            string sTail = partner.GetField(CabrilloTag.QSO_TAIL);
            return sTail.Equals("-") || sTail.Equals("--");
        }

        /// <summary>
        /// Evaluates the fighter and his partner.
        /// </summary> 
        /// <param name="fighter">The fighter.</param>
        /// <param name="partner">The fighter's partner or null.</param>
        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            // A banned QSO is unapproved and returns before any score is written; its diagnosis
            // was added before evaluation.
            if (isBanned) {
                fighter.ActionArgs.Approved = false;
                return;
            }
            if (partner != null && isParnterBanned(partner))
            {
                fighter.ActionArgs.Approved = false;
                fighter.Diagnosis.Add(ActionDiagnose.Create("Partner banned"));
                return;
            }
			// Each inherited check that reports a violation ends evaluation for this QSO, in this
			// order.
			if (DiscoverRoundViolation(fighter)) return;
			if (DiscoverBandViolation(fighter)) return;

			CallBandSingularityEntry entry = new CallBandSingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Band);
			if (DiscoverDuplicate(fighter, entry)) return;

			// The multiplier stays zero here, and the score is 1 only for a call in the Intern
			// table. For example, a clean QSO with such a call gets 1 and a "(+1)" note, while any
			// other call gets 0.
			int score = 0;
			int mult = 0;

			if (isInternMember) 
			{
				score = 1;
				fighter.Diagnosis.Add(ActionDiagnose.Create("(+1)"));
			}

			fighter.ActionArgs.Score = score;
			fighter.ActionArgs.Mult = mult;
        }
    }
}
