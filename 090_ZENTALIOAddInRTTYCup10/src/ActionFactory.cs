using System;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.RTTYCup10
{
    public class ActionFactory : DefaultActionFactory
    {
        protected override Type GetRefereeType()
        {
            return typeof(Referee);
        }

        /// <summary>
        /// Totals for this contest are counted by country prefix.
        /// </summary>
        public override void PrepareTotal(IActionBoxTotal total) {
            total.Kind = TotalKindEnum.Adding;
        }
        protected override Type GetCustomGroupConditionType() {
            return typeof (CustomGroupCondition);
        }
    }
}
