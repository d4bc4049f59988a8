/*
 * Scores one logged contact for the main contest. The round, band and duplicate checks run first,
 * and any of them ends evaluation early. Only then are points and a possible mult set on the
 * contact's action args.
 */
using System;
using ZENTALIO.Core;
using ZENTALIO.Core.Action;

using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Utils;
using ZENTALIO.Core.Refbook.CTY;


namespace ZENTALIO.AddIn.SELMEZO
{
	public class Referee : DefaultReferee
	{
		private bool isSELMEZO(string value) { return value.StartsWith("SELMEZO", StringComparison.OrdinalIgnoreCase); }
		private bool isRussia(string callsign) { return Countries.IsArea(callsign, Area.Russia); }

		#region IReferee Members
		public override void Evaluate(IQSO fighter, IQSO partner)
		{
			if(this.DiscoverRoundViolation(fighter)) return;
			if(this.DiscoverBandViolation(fighter)) return;
			CallBandModeSingularityEntry singularityEntry = 
				new CallBandModeSingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Band, fighter.Fields.Mode);
			if(this.DiscoverDuplicate(fighter, singularityEntry)) return;

			int score = 0, mult = 0;
			// An exchange starting with SELMEZO in any case, such as "selmezo12", earns 10 points.
			// Otherwise a callsign in the Russia area earns 5 and any other earns 2.
			if(this.isSELMEZO(fighter.Fields.RcvdExch))
				score = 10;
			else if(this.isRussia(fighter.Fields.RcvdCall))
				score = 5;
			else 
				score = 2;
			NameBandMultEntry multEntry = 
				new NameBandMultEntry(fighter.Fields.RcvdExch, fighter.Fields.Band);
			// Mult is either 0 or 1 per contact, keyed on the received exchange together with the
			// band.
			if(this.DiscoverMult(multEntry))
			{
				mult = 1;
				fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Mult '{0}' band {1}", ((DefaultMultEntry)multEntry).Name, multEntry.Band.CaptionMHz)));
			}
			
			fighter.ActionArgs.Score = score;
			fighter.ActionArgs.Mult = mult;
		}
		#endregion
	}
}
