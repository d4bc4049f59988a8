/*
 * Plugs this contest's Referee and CustomGroupCondition into the default action factory, and makes
 * totals add the multipliers to the points.
 */
namespace ZENTALIO.AddIn.ChampSchool3E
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
            // The mults are added to the points.
            total.Kind = TotalKindEnum.Adding;
        }

        /// <summary>
        /// The group condition splits the report into extra regional standings.
        /// </summary>
        protected override Type GetCustomGroupConditionType()
        {
            return typeof(CustomGroupCondition);
        }
    }
}
