using System;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.RussiaCup
{
    public class ActionFactory : DefaultActionFactory
    {
        protected override Type GetRefereeType()
        {
            return typeof(Referee);
        }

        /// <summary>
        /// QSO lines carry RST and two exchange fields each way.
        /// </summary>
        protected override void PrepareParser(ICabrilloParser parser)
        {
            parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExchExch2;
        }
        
        /// <summary>
        /// The mults are added to the points.
        /// </summary>
        public override void PrepareTotal(IActionBoxTotal total)
        {
            total.Kind = TotalKindEnum.Adding;
        }
    }
}
