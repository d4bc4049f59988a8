/*
 * Scores one logged QSO. A round violation, a band violation or a call-and-band duplicate ends the
 * check early without setting score or mult. Otherwise, an exchange starting with AC in any case
 * earns 3 points and any other exchange earns 1.
 */
using System;

using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Utils;

namespace ZENTALIO.AddIn.FenvaNor {
	public class Referee : DefaultReferee {

		public override void Evaluate( IQSO fighter, IQSO partner) {
			if (DiscoverRoundViolation( fighter)) 
				return;
			if (DiscoverBandViolation( fighter))
				return;
			// The duplicate key is the received call plus the band, so a repeat on another band is
			// scored again.
			CallBandSingularityEntry singularityEntry =
				new CallBandSingularityEntry( fighter.Fields.RcvdCall, fighter.Fields.Band);
			if (DiscoverDuplicate( fighter, singularityEntry))
				return;

			int score = 0;
			int mult = 0;
			if (IsAC(fighter.Fields.RcvdExch)) {
				score = 3;
				DefaultMultEntry multEntry = new DefaultMultEntry( fighter.Fields.RcvdExch);
				if (DiscoverMult( multEntry)) {
						mult = 1;
					((IDiagnozable)fighter).Diagnosis.Add( 
						ActionDiagnose.Create( string.Format( "Arctic '{0}' (mult +1)", multEntry.Name)));
				}
			} else {
				score = 1;
			}
			fighter.ActionArgs.Score = score;
			fighter.ActionArgs.Mult = mult;
		}

		#region Core Points

		internal static bool IsAC( string value) {
			return value.StartsWith("AC", StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Rewrites an AC prefix in any case as uppercase AC and trims leading zeros from the rest,
		/// while other values pass unchanged.
		/// </summary>
		internal static string GetNormalizeExch( string value) {
			if (value.StartsWith("AC", StringComparison.OrdinalIgnoreCase))
				return "AC"+ StrUtils.TrimLeadingZeros( value.Substring(2));
			return value;
		}
		#endregion
	}
}
