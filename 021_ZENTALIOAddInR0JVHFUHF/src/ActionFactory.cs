using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;

namespace ZENTALIO.AddIn.R0JVHFUHF
{
    public class ActionFactory : DefaultActionFactory
    {
        protected override Type GetRefereeType()
        {
            return typeof (Referee);
        }

        protected override void PrepareParser(ICabrilloParser parser)
        {
            // Tells the Cabrillo parser to read exchanges in the report-plus-locator layout.
            parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExch;
        }

        protected override Type GetParserType()
        {
            return typeof (Parser);
        }

        public override void PrepareTotal(IActionBoxTotal total)
        {
            // Totals are reported per team.
            total.Kind = TotalKindEnum.Multiplication;
        }
    }
}
