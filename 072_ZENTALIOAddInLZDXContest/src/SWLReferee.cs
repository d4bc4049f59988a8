/*
 * Scores listener logs. Evaluate maps each report's frequency to a band and rejects reports whose
 * band is unknown. It then rejects repeats through SingularityHashtable, keyed by
 * SWLSingularityEntry values that compare call and mode ignoring case, plus the band. A surviving
 * report scores 3 when IsDoubleCatch holds and 1 otherwise. The mult is always 0, so Total equals
 * Score.
 */
using System;
using ZENTALIO.Core.Action.SWL;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Utils;
using ZENTALIO.Core.Refbook;
using ZENTALIO.Core.Refbook.CTY;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.LZDXContest
{
    public class SWLReferee : DefaultSWLReferee
    {
        public override void Evaluate(IQSO observer, IQSO review)
        {
            int score;
            int mult = 0;

            //check frequency
            Band band = Bands.GetBand(observer.Fields.FreqKHz);
            // A frequency outside every known band is rejected and gets no score.
            if (band == null)
            {
                observer.Diagnosis.Add(ActionDiagnose.Create(String.Format("Unknown Band [{0} KHz]", observer.Fields.FreqKHz)));
                observer.ActionArgs.Approved = false;
                return;
            }

            //check singularity
            SWLSingularityEntry check_it = new SWLSingularityEntry(observer.Fields.SentCall, observer.Fields.Mode, band.FreqKHz);
            // QSOIndex is not part of equality, so the stored first entry keeps the index of the
            // first report, and later duplicates name it.
            check_it.QSOIndex = observer.Index;
            SWLSingularityEntry result = null;
            if (!SingularityHashtable.Contains(check_it))
                //if there is no singularity entry yet, add it
                SingularityHashtable.Add(check_it, check_it);
            else
            {
                // The stored value is the key object itself, so the lookup returns the first
                // report's entry.
                result = (SWLSingularityEntry)SingularityHashtable[check_it];
                if (result != null)
                {
                    observer.Diagnosis.Add(ActionDiagnose.Create(String.Format("Duplicate [QSO {0}]", result.QSOIndex)));
                    observer.ActionArgs.Approved = false;

                    return;
                }
            }

            //check score
            if (IsDoubleCatch(observer, review))
            {
                score = 3;
                observer.Diagnosis.Add(ActionDiagnose.Create("Double (+3)"));
            }
            else
            {
                score = 1;
                observer.Diagnosis.Add(ActionDiagnose.Create("Single (+1)"));
            }

            //calculate total
            observer.ActionArgs.Score = score;
            observer.ActionArgs.Mult = mult;
            // With mult fixed at 0, Total is 3 for a double catch and 1 for a single.
            observer.ActionArgs.Total = score + mult;
        }
    }

    /// <summary>
    /// Duplicate key for listener reports: call, mode and band in kHz, with the first report's
    /// index carried along.
    /// </summary>
    internal class SWLSingularityEntry
    {
        public string Callsign = String.Empty;
        public string Mode = String.Empty;
        public int Band;
        public int QSOIndex;

        public SWLSingularityEntry(string callsign, string mode, int band)
        {
            this.Callsign = callsign;
            this.Mode = mode;
            this.Band = band;
        }

        public override bool Equals(object obj)
        {
            return (obj is SWLSingularityEntry)
                ? ((SWLSingularityEntry)obj).Callsign.Equals(this.Callsign, StringComparison.OrdinalIgnoreCase)
                    && ((SWLSingularityEntry)obj).Mode.Equals(this.Mode, StringComparison.OrdinalIgnoreCase)
                    && ((SWLSingularityEntry)obj).Band.Equals(this.Band)
                : false;
        }

        public override int GetHashCode()
        {
            // The case-insensitive string hash keeps entries that Equals treats as equal in the
            // same hash bucket, so case variants of a call are caught by the duplicate check.
            return StringComparer.OrdinalIgnoreCase.GetHashCode(this.Callsign) ^ StringComparer.OrdinalIgnoreCase.GetHashCode(this.Mode) ^ this.Band.GetHashCode();
        }
    }
}
