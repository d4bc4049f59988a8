/*
 * Configures scoring for this contest by overriding factory hooks. It names Referee as the QSO
 * evaluator type and CustomGroupCondition as the custom report grouping type, and makes totals
 * multiplicative.
 */
namespace ZENTALIO.AddIn.FirstSalute10
{
    using System;
    using ZENTALIO.Core.Action;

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
