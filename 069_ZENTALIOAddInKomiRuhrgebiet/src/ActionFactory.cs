using System;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.KomiRuhrgebiet
{
    public class ActionFactory : DefaultActionFactory
    {
        protected override Type GetParserType()
        {
            return typeof(Parser);
        }

        protected override Type GetRefereeType()
        {
            return typeof(Referee);
        }

        public override void PrepareTotal(IActionBoxTotal total)
        {
            // Totals are split by band and mode to match the multiplier key used by the referee.
            total.Kind = TotalKindEnum.Multiplication;
        }

        protected override Type GetCustomGroupConditionType()
        {
            return typeof(CustomGroupCondition);
        }
    }
}
