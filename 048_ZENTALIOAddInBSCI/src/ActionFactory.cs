/*
 * Supplies this add-in's Parser, Referee and CustomGroupCondition types to the
 * DefaultActionFactory through its overrides, and sets the kind of each total it prepares to
 * multiplication. Holds no state of its own.
 */
using System;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.BSCI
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
            // The points are multiplied by the mults.
            total.Kind = TotalKindEnum.Multiplication;
        }


        protected override Type GetCustomGroupConditionType()
        {
            return typeof(CustomGroupCondition);
        }
    }
}
