namespace ZENTALIO.AddIn.RTTYCup
{
	using System;
	using ZENTALIO.Core.Action;
	using ZENTALIO.Core.Action.SWL;
	using ZENTALIO.Core.Diagnostics;
	using ZENTALIO.Core.Utils;

	/// <summary>
	/// Implements SWL comparison arithmetic.
	/// </summary>
	public class SWLReferee : DefaultSWLReferee
	{
		/// <summary>
		/// Evaluate SWL observation.
		/// </summary>
		/// <param name="observer"></param>
		/// <param name="review"></param>
		public override void Evaluate(IQSO observer, IQSO review)
		{
			int score = 0;
			int mult = 0;

			// ROUND
			int roundNumber = this.GetRoundNumber(observer);

			// Round 0 means the observation time lies outside every contest round.
			if (roundNumber == 0)
			{
				observer.Diagnosis.Add(ActionDiagnose.Create("Time not in tournament range"));
				observer.ActionArgs.Approved = false;
				return;
			}

			// BAND
			Band band = Bands.GetBand(observer.Fields.FreqKHz);

			if (band == null)
			{
				observer.Diagnosis.Add(ActionDiagnose.Create(string.Format("Unknown Band [{0} KHz]", observer.Fields.FreqKHz)));
				observer.ActionArgs.Approved = false;
				return;
			}
						
			// The band is keyed by the band's own frequency, not the logged one, so two
			// frequencies in one band collide as duplicates.
			SWLSingularityEntry sentCall = new SWLSingularityEntry(observer.Fields.SentCall, roundNumber, band.FreqKHz);
			// The index of the first occurrence is stored so a later duplicate can name the QSO it
			// repeats.
			sentCall.QSOIndex = observer.Index;
			SWLSingularityEntry matchCall = null;

			if (!this.SingularityHashtable.Contains(sentCall))
			{
				// The entry is its own key and value, so a lookup returns the first stored entry
				// with its QSOIndex.
				this.SingularityHashtable.Add(sentCall, sentCall);
			}
			else
			{
				// get duplicate entry
				matchCall = (SWLSingularityEntry) this.SingularityHashtable[sentCall];

				if (matchCall != null)
				{
					observer.Diagnosis.Add(ActionDiagnose.Create(string.Format("Duplicate [QSO {0}]", matchCall.QSOIndex)));
					observer.ActionArgs.Approved = false;
					return;
				}
			}

			// double catch?
			if (this.IsDoubleCatch(observer, review))
			{
				// A double catch earns 3 points and a single catch 1; no multiplier applies, so
				// Total equals Score.
				score = 3; // double
				observer.Diagnosis.Add(ActionDiagnose.Create("Double (+3)"));
			}
			else
			{
				score = 1; // single
				observer.Diagnosis.Add(ActionDiagnose.Create("Single (+1)"));
			}

			// MARK fighter (QSO) object with score and mult, instead of points.
			// Score is 3 points for a double catch, 1 point otherwise
			observer.ActionArgs.Score = score;
			// Mult is not used
			observer.ActionArgs.Mult = mult;
			// Total is score + mult
			observer.ActionArgs.Total = (decimal) score + mult;
		}
	}

	internal class SWLSingularityEntry
	{		
		public string Callsign = string.Empty;
		public int Round = 0;
		public int Band = 0;
		public int QSOIndex = 0;

		public SWLSingularityEntry(string callsign, int round, int band)
		{
			this.Callsign = callsign;
			this.Round = round;
			this.Band = band;
		}

		public override bool Equals(object obj)
		{
			// Callsigns compare ignoring case, so "ab1c" and "AB1C" in the same round and band are
			// duplicates.
			return obj is SWLSingularityEntry ? 
					Callsign.Equals(((SWLSingularityEntry) obj).Callsign, StringComparison.OrdinalIgnoreCase) &&
					Round.Equals(((SWLSingularityEntry) obj).Round) &&
					Band.Equals(((SWLSingularityEntry) obj).Band) : false;
		}

		public override int GetHashCode()
		{
			// The callsign hash ignores case, matching Equals, so callsigns differing only in
			// case hash together.
			return StringComparer.OrdinalIgnoreCase.GetHashCode(Callsign) ^ Round.GetHashCode() ^ Band.GetHashCode();
		}
	}
}
