using System;
using System.Collections;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.TormeTra
{
	/// <summary>
	/// Class representing the referee for the TormeTra action
	/// </summary>
	public class Referee : DefaultReferee
	{
		/// <summary>
		/// Method that is called before the fight
		/// </summary>
		/// <param name="fighterActionBox">Fighter/Action box to evaluate</param>
		public override void BeforeFight(IActionBox fighterActionBox)
		{
			ActionParams actionParams = Site.ActionParams as ActionParams;
			if (actionParams != null)
			{
				// Without matching params the field defaults stay: one point here, not the two in
				// ActionParams.
				POINTS = actionParams.Points;
				DUPLICATE_MINUTES = actionParams.DuplicateMinutes;
			}
		}

        /// <summary>
        /// Method that performs the main evaluation.
        /// </summary>
        /// <param name="fighter">The fighter qso</param>
        /// <param name="partner">The partner qso</param>
		public override void Evaluate(IQSO fighter, IQSO partner)
		{
			if (DiscoverRoundViolation (fighter))
			{
				return;
			}

			if (DiscoverBandViolation(fighter))
			{
				return;
			}

			// Calls are keyed by received call only, so the same station on any band counts as a
			// repeat.
			LastCall lastCall = (LastCall)calls[fighter.Fields.RcvdCall];
			int minutes;
			if (lastCall!=null)
			{
				// Absolute offset, truncated toward zero: 4.9 minutes gives 4, which is below a
				// window of 5 and rejected.
				minutes = (int)lastCall.GetOffsetMinutes(fighter.Fields.DateTime);
				if (minutes < DUPLICATE_MINUTES)
				{
					fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Duplicate [QSO {0}] {1} minute(s) offset", lastCall.Index, minutes)));
					fighter.ActionArgs.Approved = false;
					// A rejected repeat leaves the stored time unchanged, so the window still runs
					// from the last accepted contact.
					return;
				}
				// Only accepted contacts reset the window; with a 5-minute window, contacts at 0,
				// 6 and 10 minutes are accepted, accepted and rejected.
				lastCall.Update(fighter.Fields.DateTime, fighter.Index);
			}
			else
			{
				calls[fighter.Fields.RcvdCall] = LastCall.Create(fighter.Fields.DateTime, fighter.Index);
			}

			int score = 0;
			int mult = 0;

			score = POINTS;
			fighter.ActionArgs.Score = score;
			fighter.ActionArgs.Mult = mult;
		}

		#region Fields

		/// <summary>
		/// Fallback values when the site params are not ActionParams.
		/// </summary>
		private int POINTS = 1;
		private int DUPLICATE_MINUTES = 5;

		/// <summary>
		/// Holds state across calls to Evaluate, so contacts must be evaluated in log order for
		/// repeat checks to hold.
		/// </summary>
		private Hashtable calls = new Hashtable();
		#endregion
	}

	/// <summary>
	/// Class representing the last call
	/// </summary>
	internal class LastCall
	{
		private DateTime dateTime;
		private int index;

		private LastCall() 
		{
		}

		/// <summary>
		/// Static factory method
		/// </summary>
		/// <param name="dateTime">Last date/time</param>
		/// <param name="index">QSO index</param>
		/// <returns>LastCall instance</returns>
		public static LastCall Create(DateTime dateTime, int index)
		{
			LastCall result = new LastCall();
			result.Update(dateTime, index);
			
			return result;
		}

		/// <summary>
		/// Update the values for the last call.
		/// </summary>
		/// <param name="dateTime">Last date/time</param>
		/// <param name="index">QSO index</param>
		public void Update(DateTime dateTime, int index)
		{
			this.dateTime = dateTime;
			this.index = index;
		}

		/// <summary>
		/// Return the number offset in minutes.
		/// </summary>
		/// <param name="dateTime">Date/time to compare with</param>
		/// <returns>Absolute offset in minutes</returns>
		public double GetOffsetMinutes(DateTime dateTime) 
		{
			// Absolute value, so a contact logged earlier than the stored one still counts as
			// inside the window.
			double result = Math.Abs((dateTime-this.dateTime).TotalMinutes);
			return result;
		}

		#region Properties
		/// <summary>
		/// Last date/time
		/// </summary>
		public DateTime DateTime
		{
			get
			{
				return this.dateTime;
			}
		}

		/// <summary>
		/// Last QSO index
		/// </summary>
		public int Index
		{
			get
			{
				return this.index;
			}
		}
		#endregion
	}
}
