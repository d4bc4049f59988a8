namespace ZENTALIO.AddIn.RTTYCup
{
	using System;
	using ZENTALIO.Core.Action;
	using ZENTALIO.Core.Action.Utils;
	using ZENTALIO.Core.Diagnostics;
	using ZENTALIO.Core.Refbook.QTHLocator;
	using ZENTALIO.Core.Utils;

	/// <summary>
	/// Custom RTTY Cup referee.
	/// <para>Given QSO object pool, compares received fields on sent fields, and sets different flags on fields.</para>
	/// <para>See <see cref="QSO"/> for information about error kinds and flag settings</para>
	/// </summary>
	public class Referee : DefaultReferee
	{
		/// <summary>
		/// Change Band Limit Hook
		/// </summary>
		private ChangeBandPerHourCounter bandChanges;

		/// <summary>
		/// Init changeband counter instance on every fighter evaluation.
		/// </summary>
		/// <param name="fighterActionBox"></param>
		public override void BeforeFight(IActionBox fighterActionBox)
		{
			// A fresh counter per fighter keeps one log's band changes from counting against the
			// next.
			this.bandChanges = new ChangeBandPerHourCounter();
		}

		/// <summary>
		/// Check band change limits.
		/// </summary>
		/// <param name="fighter"></param>
		public override void BeforeProcessingFighter(IQSO fighter)
		{
			// The counter must see every contact before Evaluate runs, so Count already includes
			// the current contact when the limit is checked.
			this.bandChanges.Update(fighter);
		}

		/// <summary>
		/// Append a default subsquare to a 4-character locator.
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		private string getQTHLoc(string value)
		{
			if (value.Length == 4)
			{
				// A 4-character locator gets the "mm" subsquare appended so that validation and
				// distance always work on six characters, e.g. "KN34" becomes "KN34mm".
				return value + "mm";
			}
			
			return value;
		}
													
		/// <summary>
		/// Given QSO contacts, try to evaluate date and time, callsign and exchange matching.
		/// <para>Determine score and mult values if everything is OK.</para>
		/// </summary>
		/// <param name="fighter">the QSO for which we are attempting to find a match</param>
		/// <param name="partner"></param>
		public override void Evaluate(IQSO fighter, IQSO partner)
		{
			// This is the round number of contest when the QSO was made.
			// We get it by calling GetRoundNumber method of class DefaultReferee.
			// Knowing the round number will help us determine duplicate within contest round.
			int roundNumber = GetRoundNumber(fighter);

			// Determnine if the fighter fails within round boundary.
			// In this case we can mark the fighter immediatly as false and return.
			if (this.DiscoverRoundViolation(fighter, roundNumber))
			{
				// Round and band checks come first, so a contact outside the contest is never
				// stored as a singularity and cannot make a later contact a duplicate.
				return;
			}

			// Determnine if the fighter fails within band boundary.
			// In this case we can mark the fighter immediatly as false and return.						
			if (this.DiscoverBandViolation(fighter))
			{
				return;
			}

			// QSO "entry" that we use for duplicate search.
			// A QSO is a duplicate if RcvdCallsign and Band is duplicated within round. 
			// SingularityEntry object is created using received callsign name, Band and round number.
			// SingularityEntry.Equals(object) ensures that if callsign name, Band and round number is the same,
			// then the two entries are the same.
			// Regardless of how they were actually created, if the two entries are duplicates in terms
			// of what we are looking for, then are considered duplicates.
			SingularityEntry entry = new SingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Band, roundNumber);

			// Determine whether or not the entry is a duplicate
			if (DiscoverDuplicate(fighter, entry))
			{
				// Locator checks come after the duplicate search, so a repeated contact is
				// reported as a duplicate even when its exchange is also malformed.
				return;
			}

			// The sent exchange is padded before validation; a null exchange would fail at its
			// Length check.
			string sentqthloc = getQTHLoc(fighter.Fields.SentExch);
			
			// Will check for valid QTH locator.
			// [38-43] 
			if (!Utils.IsValidLocator(sentqthloc))
			{
				// Add diagnosis, disapprove fighter and return.
				fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Invalid QTH Locator '{0}'", sentqthloc)));
				fighter.ActionArgs.Approved = false;
				return;
			}

			string rcvdqthloc = getQTHLoc(fighter.Fields.RcvdExch);

			// Will check for valid QTH locator.
			// [38-43] 				
			if (!Utils.IsValidLocator(rcvdqthloc))
			{
				// Add diagnosis, disapprove fighter and return.
				fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Invalid received QTH Locator '{0}'", rcvdqthloc)));
				fighter.ActionArgs.Approved = false;
				return;
			}

			// Check for ChangeBand limit violation.
			// [37]
			if (this.bandChanges.Count > 10)
			{
				 fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("ChangeBand limit exceeded ({0})", this.bandChanges.Count)));
				 fighter.ActionArgs.Approved = false;
				 return;
			}

			int mult = 0;
			decimal score = 0;

			// Calculate distance.
			double distance = Utils.Distance(sentqthloc, rcvdqthloc);
			fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("~distance: {0:F0}km", distance)));

			// SCORE.

			if (distance <= 1000)
			{
				score = (decimal) 31;
			}
			else if (distance <= 2000)
			{
				score = (decimal) 35;
			}
			else if (distance <= 3000)
			{
				score = (decimal) 38;
			}
			else if (distance <= 4000)
			{
				score = (decimal) 42;
			} 
			else if (distance <= 5000)
			{
				score = (decimal) 47;
			} 
			else if (distance <= 6000)
			{
				score = (decimal) 52;
			}
			else if (distance <= 7000)
			{
				score = (decimal) 57;
			}
			else
			{
				// limit
				score = (decimal) 62;
			}

			// Create MULT entry 
			NameBandMultEntry entry2 = new NameBandMultEntry(this.getLocMult(fighter.Fields.RcvdExch), fighter.Fields.Band);

			// Check for the qth locator field and band.
			if (this.DiscoverMult(entry2))
			{
				// +100 points (mult) for each different QTH locator field and band combination
				mult = 100;
				fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Locator '{0}' band {1}", entry2.Name, entry2.Band.CaptionMHz)));
			}
																						
			// MARK fighter (QSO) object with score and mult, instead of points.			
			// Score is determined using distance
			fighter.ActionArgs.Score = score;
			// Mult is 100 if any
			fighter.ActionArgs.Mult = mult;
		}

		/// <summary>
		/// Keep the first two characters (field) of QTH Locator.
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		private string getLocMult(string value)
		{
			// Safe only after validation above; a value shorter than two characters would throw
			// here.
			return value.Substring(0,2);
		}
	}
}
