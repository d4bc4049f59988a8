using ZENTALIO.Core.Action;
using System;

namespace ZENTALIO.AddIn.WolfHunting
{
    public class ActionFactory : DefaultActionFactory
    {
        protected override void PrepareParser(ICabrilloParser parser)
        {
            // QSO lines carry RST and one exchange field each way.
            parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExch;
        }

        protected override Type GetRefereeType()
        {
            return typeof(Referee);
        }

        public override void PrepareTotal(IActionBoxTotal total)
        {
            // The mults are added to the points.
            total.Kind = TotalKindEnum.Adding;
        }

        protected override Type GetCustomGroupConditionType()
        {
            // Adds the Tambov region ranking alongside the overall one.
            return typeof(CustomGroupCondition);
        }
    }
}
