/*
 * Provides the contest rules for a Cabrillo log. The factory tells the framework which referee and
 * parser types to use, sets the exchange format to RST plus two exchange fields, and combines
 * totals by multiplication. BeforeFight reads the log owner's QTH locator once, from the first
 * QSO's second sent exchange, and caches it. Evaluate then checks each QSO in turn. It rejects
 * round violations, duplicates and missing or invalid locators on either side. Otherwise it scores
 * the QSO by the distance between the two locators.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Refbook;
using ZENTALIO.Core.Refbook.QTHLocator;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;


namespace ZENTALIO.AddIn.URDXX
{
	public class ActionFactory : DefaultActionFactory
	{
		protected override Type GetRefereeType()
		{
			return typeof(Referee);
		}
		protected override Type GetParserType()
		{
			return typeof(Parser);
		}
		protected override void PrepareParser(ICabrilloParser parser)
		{
			parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExchExch2;
		}
		public override void PrepareTotal(IActionBoxTotal total)
		{
			total.Kind = TotalKindEnum.Multiplication;
		}
	}
	
	/// <summary>
	/// Score is the distance between the stations in kilometres.
	/// Only the first occurrence of every call in a round is valid.
	/// </summary>
	class Referee : DefaultReferee
	{
		private Coordinates fighterCoordinates = Coordinates.Empty;
		private string fighterLocator;
		private bool isValidFighterLocator;


		public override void BeforeFight(IActionBox actionBox)
		{
			base.BeforeFight(actionBox);
			// If the log has no QSO, the three locator fields keep the values they held before
			// this call.
			IQSO first = ActionBox.GetFirstQSO(actionBox);
			if (first != null)
			{
				fighterLocator = first.Fields.SentExch2;
				isValidFighterLocator = Utils.IsValidLocator(fighterLocator);
				if (isValidFighterLocator) {
					fighterCoordinates = Utils.LocatorToCoordinates(fighterLocator);
				} else {
					fighterCoordinates = Coordinates.Empty;
				}
			}
		}


		/// <summary>
		/// The checks run in order and stop at the first failure: round rule, duplicate call in the
		/// round, owner's locator, then partner's locator. A rejected QSO returns before any score
		/// or mult is set.
		/// </summary>
		public override void Evaluate(IQSO fighter,IQSO partner)
		{
			int roundNum = GetRoundNumber(fighter);
			if (DiscoverRoundViolation(fighter, roundNum))
				return;
			CallRoundSingularityEntry callRound = new CallRoundSingularityEntry(fighter.Fields.RcvdCall, roundNum);
			if (DiscoverDuplicate(fighter, callRound))
				return;
			if (string.IsNullOrEmpty(fighterLocator)) {
				fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Unknown QTH Locator for '{0}'", fighter.Owner.Callsign)));
				fighter.ActionArgs.Approved = false;
				return;
			}
			if (!isValidFighterLocator || fighterCoordinates.IsEmpty) {
				fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Invalid QTH Locator '{0}'", fighterLocator)));
				fighter.ActionArgs.Approved = false;
				return;
			}

			string rcvdExch = fighter.Fields.RcvdExch2;

			string partnerLocator;
			// The partner's own sent locator is used when the partner's log matched. The locator
			// this station logged is used only when no partner QSO exists.
			if (partner != null) partnerLocator = partner.Fields.SentExch2;
			else partnerLocator = rcvdExch;
			if (string.IsNullOrEmpty(partnerLocator)) {
				fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Unknown QTH Locator for '{0}'", fighter.Fields.RcvdCall)));
				fighter.ActionArgs.Approved = false;
				return;
			}
			if (!Utils.IsValidLocator(partnerLocator)) {
				fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Invalid received QTH Locator '{0}'", partnerLocator)));
				fighter.ActionArgs.Approved = false;
				return;
			}
			Coordinates partnerCoors = Utils.LocatorToCoordinates(partnerLocator);

			int score = 0;
			int mult = 0;

			double distance = Utils.Distance(fighterCoordinates, partnerCoors);
			int distanceKM = (int)Math.Round(distance);
			// Math.Round defaults to banker's rounding, so 0.4 km and 0.5 km both give 0. Either
			// is raised to 1, so a QSO inside the same square still scores.
			if (distanceKM == 0) distanceKM = 1;
			fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("~{0}km", distanceKM)));

			// The comparison is case-sensitive. A mismatch is only noted: the QSO stays approved
			// and is scored from the partner's locator.
			if (!string.Equals(partnerLocator, rcvdExch)) {
				fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Incorrect locator {0}/{1}", rcvdExch, partnerLocator)));
			}
			
			score = distanceKM;

			fighter.ActionArgs.Score = (decimal)score;
			fighter.ActionArgs.Mult = (decimal)mult;
		}
	}
}
