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
            // Contact scores are summed per team. The two regional standings come from the custom
            // group condition below.
            total.Kind = TotalKindEnum.Adding;
        }

        protected override Type GetCustomGroupConditionType()
        {
            return typeof(CustomGroupCondition);
        }
    }
}
