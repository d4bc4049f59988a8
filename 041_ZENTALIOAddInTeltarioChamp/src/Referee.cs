/*
 * Judges each contact in turn. Round, band and illegal-mode-change checks reject it first, then
 * duplicates by call, band, mode and round. An accepted contact scores one point plus at most one
 * bonus mult. The mode-change check uses the contact stored by the previous call to
 * AfterProcessingQSO.
 */
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.TeltarioChamp
{
	internal class Referee : DefaultReferee
	{
		private PrevPartner prevPartner = new PrevPartner();

		public override void AfterProcessingQSO(IQSO fighter)
		{
			base.AfterProcessingQSO(fighter);

			// This runs after processing, so Evaluate always compares against the contact
			// processed just before.
			prevPartner.AssignFrom(fighter);
		}

		public override void Evaluate(IQSO fighter, IQSO partner)
		{
			//----------------------------------
			// Check and apply round violation (if any)
			//----------------------------------
			int round = GetRoundNumber(fighter);
			if (DiscoverRoundViolation(fighter, round))
			{
				return;
			}

			//----------------------------------
			// Check and apply band violation (if any)
			//----------------------------------
			if (DiscoverBandViolation(fighter))
			{
				return;
			}

			//------------------------------------
			// Check and apply duplicate violation (if any)
			//------------------------------------
			if (prevPartner.IsDisallowedRepeat(fighter))
			{
				// The offending contact is rejected, and the message points at the previous
				// contact's index.
				fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Duplicate [QSO {0}]. Illegal mode change.", fighter.Index - 1)));
				fighter.ActionArgs.Approved = false;
				return;
			}

			CallBandModeRoundSingularityEntry entry = new CallBandModeRoundSingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Band, fighter.Fields.Mode, round);
			if (DiscoverDuplicate(fighter, entry))
			{
				return;
			}

			//----------------------------------------
			// Assign mult and score
			//-----------------------------------------
			int mult = 0;
			int score = 0;

			// Each QSO: 1 point
			score = 1;

			MultEntry multEntry = null;
			string call = fighter.Fields.RcvdCall;
			// The first match wins, so a club member who is also multi-op earns 5 as Teltario, and
			// the jubilee call earns 25 whatever else applies.
			if (Helper.isJubilee(call))
			{
				multEntry = new MultEntry(call, MultEntryKind.Jubilee, 25);
			}
			else if (Helper.isTeltario(call))
			{
				multEntry = new MultEntry(call, MultEntryKind.Teltario, 5);
			}
			else if (Helper.isMultiop(partner))
			{
				multEntry = new MultEntry(call, MultEntryKind.MultiOp, 5);
			}
			else if (Helper.isHK(call))
			{
				multEntry = new MultEntry(call, MultEntryKind.HK, 3);
			}

			// The mult is credited only when DiscoverMult returns true; otherwise the contact
			// keeps mult 0 and still scores 1.
			if (multEntry != null && DiscoverMult(multEntry))
			{
				fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("'{0}' call '{1}' (mult +{2})",
					multEntry.Kind.ToString(), multEntry.Name, multEntry.Value)));

				mult = multEntry.Value;
			}

			fighter.ActionArgs.Score = score;
			fighter.ActionArgs.Mult = mult;
		}
	}
}
