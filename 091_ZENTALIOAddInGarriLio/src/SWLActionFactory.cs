/*
 * Plugs an SWL referee into the default SWL action factory, which gives a report one point when
 * IsDoubleCatch holds for the observer and reviewed QSO.
 */
using System;
using ZENTALIO.Core.Action.SWL;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.GarriLio
{
    public class SWLActionFactory : DefaultSWLActionFactory
    {
        protected override Type GetRefereeType()
        {
            return typeof(global::ZENTALIO.AddIn.GarriLio.SWLReferee);
        }
    }

    /// <summary>
    /// Это уже непосредственно SWL-судья
    /// </summary>
    class SWLReferee : DefaultSWLReferee
    {
        public override void Evaluate(IQSO observer, IQSO review)
        {
            {
                // Score is written on every call, so a report that fails the check gets zero.
                int cost = 0;
                if (IsDoubleCatch(observer, review))
                {
                    cost = 1;
                }
                observer.ActionArgs.Score = cost;
            }
        }

    
    }
}
