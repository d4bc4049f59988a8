/*
 * Scores a listener's log entry. The heard frequency must map to a band, and the heard station
 * must not already be logged on that band and mode. The entry then earns 3 when IsDoubleCatch
 * holds, or 1 otherwise. Mult stays 0, so the stored total equals the score. SWLSingularityEntry
 * is the key of SingularityHashtable, matched on call and mode ignoring case, plus band.
 */
using System;
using ZENTALIO.Core;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Utils;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Action.SWL;

namespace ZENTALIO.AddIn.SELMEZO
{
	public class SWLReferee : DefaultSWLReferee
	{
		public override void Evaluate(IQSO observer, IQSO review)
		{
			int score = 0, mult = 0;
			Band band = Bands.GetBand(observer.Fields.FreqKHz);
			if(band == null)
			{
				observer.Diagnosis.Add(ActionDiagnose.Create(string.Format("Unknown Band [{0} KHz]", observer.Fields.FreqKHz)));
				observer.ActionArgs.Approved = false;
				return;
			}
			// The key uses the band's frequency from Bands rather than the raw logged frequency,
			// so entries at different frequencies within one band collide. QSOIndex is not part of
			// equality and records which entry came first.
			SWLSingularityEntry keySingularity = new SWLSingularityEntry(observer.Fields.SentCall, observer.Fields.Mode, band.FreqKHz);
			keySingularity.QSOIndex = observer.Index;
			SWLSingularityEntry sngdup = null;
			if(!SingularityHashtable.Contains(keySingularity)) 
				SingularityHashtable.Add(keySingularity, keySingularity);
			else
			{
				// The stored value is the first entry with that key, so the diagnosis names the
				// earlier QSO's index.
				sngdup = (SWLSingularityEntry)SingularityHashtable[keySingularity];
				if(sngdup != null)
				{
					observer.Diagnosis.Add(ActionDiagnose.Create(string.Format("Duplicate [QSO {0}]", sngdup.QSOIndex)));
					observer.ActionArgs.Approved = false;
					return;
				}
			}

			if(IsDoubleCatch(observer, review))
			{
				score = 3;
				observer.Diagnosis.Add(ActionDiagnose.Create("Double (+3)"));
			}
			else
			{
				score = 1;
				observer.Diagnosis.Add(ActionDiagnose.Create("Single (+1)"));
			}
			observer.ActionArgs.Score = score;
			observer.ActionArgs.Mult = mult;
			observer.ActionArgs.Total = (score + mult);
		}
	}

	internal class SWLSingularityEntry
	{
		public int Band = 0;
		public int QSOIndex = 0;
		public string Callsign = string.Empty;
		public string Mode = string.Empty;
		public SWLSingularityEntry(string callsign, string mode, int band)
		{
			this.Callsign = callsign;
			this.Mode = mode;
			this.Band = band;
		}
		/// <summary>
		/// Call and mode compare ignoring case, and so do their hash codes below.
		/// </summary>
		public override bool Equals(object obj)
		{
			return (obj is SWLSingularityEntry &&
				this.Callsign.Equals(((SWLSingularityEntry)obj).Callsign, StringComparison.OrdinalIgnoreCase) &&
				this.Mode.Equals(((SWLSingularityEntry)obj).Mode, StringComparison.OrdinalIgnoreCase)&&
				this.Band.Equals(((SWLSingularityEntry)obj).Band)
				);
		} 

		public override int GetHashCode()
		{
			return (StringComparer.OrdinalIgnoreCase.GetHashCode(this.Callsign) ^
				StringComparer.OrdinalIgnoreCase.GetHashCode(this.Mode) ^
				this.Band.GetHashCode()
				);
		}
	} 
}
