/*
 * Points the default action factory at this contest's referee and custom report grouping, and
 * makes every total multiply points by multipliers.
 */
using System;

using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.R3PChamp11
{
    public class ActionFactory : DefaultActionFactory
    {
        protected override Type GetRefereeType()
        {
            return typeof(Referee);
        }

        public override void PrepareTotal(IActionBoxTotal total)
        {
            // The points are multiplied by the mults.
            total.Kind = TotalKindEnum.Multiplication;
        }

        protected override Type GetCustomGroupConditionType()
        {
            return typeof(CustomGroupCondition);
        }
    }
}
