/*
 * Sets up the SWL variant: evaluation goes through SWLReferee, and totals are added instead of
 * multiplied.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.SWL;

namespace ZENTALIO.AddIn.TELTARIO
{
    public class SWLActionFactory : DefaultSWLActionFactory
    {
        protected override Type GetRefereeType()
        {
            return typeof (SWLReferee);
        }

        public override void PrepareTotal(IActionBoxTotal total)
        {
            total.Kind = TotalKindEnum.Adding;
        }
    }
}
