/*
 * Scores each listener entry by whether IsDoubleCatch holds against the review entry, tagging it
 * "Double" or "Single"; mult stays zero, so the total equals the score.
 */
using System;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Action.SWL;

namespace ZENTALIO.AddIn.SOLNEDEX
{
	internal class SWLReferee : DefaultSWLReferee
	{
		#region - Fields -

		private int DOUBLE_POINTS = 1;
		/// <summary>
		/// Never assigned, so it keeps the default 0 and single catches score nothing.
		/// </summary>
		private int SINGLE_POINTS;

		#endregion

		#region - Public methods -

		public override void Evaluate( IQSO observer, IQSO review )
		{
			int score, mult = 0;
			if( IsDoubleCatch( observer, review ) )
			{
				score = DOUBLE_POINTS;
				observer.Diagnosis.Add( ActionDiagnose.Create( "Double" ) );
			}
			else
			{
				score = SINGLE_POINTS;
				observer.Diagnosis.Add( ActionDiagnose.Create( "Single" ) );
			}

			observer.ActionArgs.Score = score;
			observer.ActionArgs.Mult = mult;
			observer.ActionArgs.Total = score + mult;
		}

		#endregion
	}
}
