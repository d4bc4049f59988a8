/*
 * Plugs this contest's Referee and CustomGroupCondition into the default action framework by
 * overriding its type hooks, and sets the total kind to Adding when the score total is prepared.
 */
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
        /// The mults are added to the points.
        /// </summary>
        public override void PrepareTotal(IActionBoxTotal total) {
            total.Kind = TotalKindEnum.Adding;
        }
        protected override Type GetCustomGroupConditionType() {
            return typeof (CustomGroupCondition);
        }
    }
}
