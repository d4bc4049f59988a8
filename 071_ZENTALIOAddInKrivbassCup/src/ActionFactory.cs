using System;

using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Utils;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.KrivbassCup
{
    public class ActionFactory : DefaultActionFactory
    {
        protected override Type GetRefereeType()
        {
            return typeof(Referee);
        }

        public override void PrepareTotal(IActionBoxTotal total)
        {
            // Total is points times multipliers, so the box must use the score-times-mult kind.
            total.Kind = TotalKindEnum.Multiplication;
        }
    }
}
