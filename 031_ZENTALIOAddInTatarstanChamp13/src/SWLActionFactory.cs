/*
 * Configures the add-in for listener logs. It gives the base listener factory the SWLReferee type
 * and makes totals the adding kind.
 */
using System;
using ZENTALIO.Core;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.SWL;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.TatarstanChamp13
{
    public class SWLActionFactory : DefaultSWLActionFactory
    {
        protected override Type GetRefereeType()
        {
            return typeof(SWLReferee);
        }

        public override void PrepareTotal(IActionBoxTotal total)
        {
            // The mults are added to the points.
            total.Kind = TotalKindEnum.Adding;
        }
    }
}
