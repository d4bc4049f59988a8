using ZENTALIO.Core.Action;
using System;

namespace ZENTALIO.AddIn.WolfHunting
{
    public class ActionFactory : DefaultActionFactory
    {
        protected override void PrepareParser(ICabrilloParser parser)
        {
            // Logs are parsed with the RSGB exchange format, and the referee reads the fields that
            // this parse produces.
            parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExch;
        }

        protected override Type GetRefereeType()
        {
            return typeof(Referee);
        }

        public override void PrepareTotal(IActionBoxTotal total)
        {
            // Totals are reported as hunter points.
            total.Kind = TotalKindEnum.Adding;
        }

        protected override Type GetCustomGroupConditionType()
        {
            // Adds the Tambov region ranking alongside the overall one.
            return typeof(CustomGroupCondition);
        }
    }
}
