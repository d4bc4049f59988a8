using System;
using ZENTALIO.Core;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.SWL;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.TatarstanChamp13
{
    public class SWLActionFactory : DefaultSWLActionFactory
    {
        /// <summary>
        /// Listener logs are scored by SWLReferee instead of the contest Referee.
        /// </summary>
        protected override Type GetRefereeType()
        {
            return typeof(SWLReferee);
        }

        public override void PrepareTotal(IActionBoxTotal total)
        {
            // Listener results are ranked individually, as contest results are.
            total.Kind = TotalKindEnum.Adding;
        }
    }
}
