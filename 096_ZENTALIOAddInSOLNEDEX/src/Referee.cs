/*
 * Scores a QSO: a round violation or a repeated call within its round ends evaluation without
 * setting a score; otherwise it earns one point, plus one mult for a new call.
 */
using System;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;

namespace ZENTALIO.AddIn.SOLNEDEX
{
	internal class Referee : DefaultReferee
	{
		#region - Fields -

		private int POINTS = 1;
		private int POINTS_ADD = 1;

		#endregion

		#region - Public methods -

		public override void Evaluate( IQSO fighter, IQSO partner )
		{
			int round = GetRoundNumber( fighter );

			if( DiscoverRoundViolation( fighter, round ) )
				return;

			// Duplicates are keyed by call and round, so the same call can score again in a later
			// round.
			CallRoundSingularityEntry wlk = new CallRoundSingularityEntry( fighter.Fields.RcvdCall, round );
			if( DiscoverDuplicate( fighter, wlk ) )
				return;

			int score = POINTS;
			int mult = 0;

			DefaultMultEntry mlt = new DefaultMultEntry( fighter.Fields.RcvdCall.ToUpper() );
			if( DiscoverMult( mlt ) )
			{
				mult = POINTS_ADD;
				fighter.Diagnosis.Add( ActionDiagnose.Create( String.Format( "New callsign '{0}' (+{1}pts)", mlt.Name, POINTS_ADD ) ) );
			}

			fighter.ActionArgs.Score = score;
			fighter.ActionArgs.Mult = mult;
		}

		#endregion
	}
}
