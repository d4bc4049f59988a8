/*
 * Sets up listener-log scoring: SWLReferee judges each entry, and the total uses the adding kind
 * instead of multiplication.
 */
using System;

using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.SWL;

namespace ZENTALIO.AddIn.MoscowChamp12
{
    public class SWLActionFactory : DefaultSWLActionFactory
    {
        protected override Type GetRefereeType()
        {
            return typeof(SWLReferee);
        }

        public override void PrepareTotal(IActionBoxTotal total)
        {
            total.Kind = TotalKindEnum.Adding;
        }
    }
}
