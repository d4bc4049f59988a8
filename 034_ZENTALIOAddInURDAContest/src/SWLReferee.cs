/*
 * Scores a shortwave listener's entry, given as an observer QSO and a review QSO. Nothing counts
 * unless IsDoubleCatch holds for the pair. In that case the entry earns two points and up to two
 * multipliers. The received and sent exchanges are each checked, normalized and offered to
 * DiscoverMult separately. Validation and normalization reuse Referee's helpers.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.SWL;
using Utils = ZENTALIO.Core.Action.Utils;
using Diagnostics = ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.URDAContest
{
    public class SWLReferee : DefaultSWLReferee
    {
        private int DOUBLE_POINTS = 2;

        private int MULT = 1;

        public override void Evaluate(IQSO observer, IQSO review)
        {
            // These zeros are written back unchanged when the catch check fails, so an unmatched
            // entry ends with Score 0 and Mult 0.
            int score = 0;
            int mult = 0;

            if (IsDoubleCatch(observer, review))
            {
                score = DOUBLE_POINTS;

                if (Referee.isURDA(observer.Fields.RcvdExch))
                {
                    string nExch = Referee.normalizeURDA(observer.Fields.RcvdExch);

                    Utils.DefaultMultEntry me = new Utils.DefaultMultEntry(nExch);

                    if (DiscoverMult(me))
                    {
                        mult += MULT;
                        observer.Diagnosis.Add(Diagnostics.ActionDiagnose.Create(String.Format("Mult '{0}'", observer.Fields.RcvdExch)));
                    }
                }

                // The sent side is checked independently of the received side. For example, if
                // "CH012" and "KV5" both pass DiscoverMult, mult ends at 2.
                if (Referee.isURDA(observer.Fields.SentExch))
                {
                    string nExch = Referee.normalizeURDA(observer.Fields.SentExch);

                    Utils.DefaultMultEntry me = new Utils.DefaultMultEntry(nExch);

                    if (DiscoverMult(me))
                    {
                        mult += MULT;
                        observer.Diagnosis.Add(Diagnostics.ActionDiagnose.Create(String.Format("Mult '{0}'", observer.Fields.SentExch)));
                    }
                }
            }

            observer.ActionArgs.Score = score;
            observer.ActionArgs.Mult = mult;
        }
    }
}
