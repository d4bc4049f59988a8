/*
 * Scores a listener log entry as Referee does, but skips the round check and reads the sent call
 * and sent exchange fields instead of the received ones.
 */
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.SWL;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.FenvaNor {
	public class SWLReferee : DefaultSWLReferee {

		public override void Evaluate( IQSO observer, IQSO review) {
			if (DiscoverBandViolation(observer))
				return;
			// The duplicate key is the sent call plus the band.
			CallBandSingularityEntry singularityEntry =
				new CallBandSingularityEntry( observer.Fields.SentCall, observer.Fields.Band);
			if (DiscoverDuplicate( observer, singularityEntry))
				return;

			int score = 0;
			int mult = 0;
			if (Referee.IsAC(observer.Fields.SentExch)) {
				score = 3;
				DefaultMultEntry multEntry = new DefaultMultEntry( observer.Fields.SentExch);
				// Mult becomes 1 only when DiscoverMult returns true, and the entry is built from
				// the sent exchange as logged, without normalization.
				if (DiscoverMult( multEntry)) {
					mult = 1;
					((IDiagnozable)observer).Diagnosis.Add(
						ActionDiagnose.Create( string.Format( "Arctic '{0}' (mult +1)", multEntry.Name)));
				}
			} else {
				score = 1;
			}
			observer.ActionArgs.Score = score;
			observer.ActionArgs.Mult = mult;
		}
	}
}
