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
            // QSO lines carry RST and two exchange fields each way.
            parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExchExch2;
        }

        public override void PrepareTotal(IActionBoxTotal total)
        {
            // The points are multiplied by the mults.
            total.Kind = TotalKindEnum.Multiplication;
        }
    }
}
