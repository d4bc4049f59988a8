using System;

using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.MilitaryRadioContest
{
    public class ActionFactory : DefaultActionFactory
    {
        protected override Type GetRefereeType()
        {
            return typeof(Referee);
        }

        protected override void PrepareParser(ICabrilloParser parser)
        {
            // Logs are parsed with the province exchange layout.
            parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExchExch2;
        }

        public override void PrepareTotal(IActionBoxTotal total)
        {
            // Totals are grouped as provinces, matching the parser format.
            total.Kind = TotalKindEnum.Multiplication;
        }
    }
}
