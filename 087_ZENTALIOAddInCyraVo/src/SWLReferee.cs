/*
 * Scores listener entries: after a band check and a duplicate check on the sent call per band, a
 * double catch scores one point and a single catch zero, each noted in the diagnosis. Mult is
 * never set here, and an early return leaves Score unset.
 */
using System;
using ZENTALIO.Core;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Utils;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Action.SWL;


namespace ZENTALIO.AddIn.CyraVo
{
    public class SWLReferee : DefaultSWLReferee
    {
        public override void Evaluate(IQSO observer, IQSO review)
        {
            if (this.DiscoverBandViolation(observer)) return;
            CallBandSingularityEntry callBandEntry = new CallBandSingularityEntry(observer.Fields.SentCall, observer.Fields.Band);
            if (this.DiscoverDuplicate(observer, callBandEntry)) return;

            int score = 0;

            if (this.IsDoubleCatch(observer, review))
            {
                /// double catch!!
                score = 1;
                observer.Diagnosis.Add(ActionDiagnose.Create("Double"));
            }
            else
            {
                /// single catch!!
                score = 0;
                observer.Diagnosis.Add(ActionDiagnose.Create("Single"));
            }

            observer.ActionArgs.Score = score;
        }
    }
}
