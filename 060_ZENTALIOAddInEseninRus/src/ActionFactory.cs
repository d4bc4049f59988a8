using System;

using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.EseninRus
{
    public class ActionFactory : DefaultActionFactory
    {
        protected override Type GetRefereeType()
        {
            return typeof(Referee);
        }

        protected override void PrepareParser(ICabrilloParser parser)
        {
            // Exchange is read as RST plus a received serial number, state or area.
            parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExch;
        }
        
        public override void PrepareTotal(IActionBoxTotal total)
        {
            // Totals are kept as a single-round total.
            total.Kind = TotalKindEnum.Multiplication;
        }

        protected override Type GetCustomGroupConditionType()
        {
            return typeof(CustomGroupCondition);
        }
    }
}
