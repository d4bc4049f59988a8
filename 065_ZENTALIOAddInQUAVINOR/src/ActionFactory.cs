using System;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.QUAVINOR
{
    public class ActionFactory : DefaultActionFactory
    {
        protected override Type GetRefereeType()
        {
            return typeof(Referee);
        }

        protected override Type GetParserType()
        {
            return typeof(Parser);
        }

        /// <summary>
        /// QSO lines carry RST and one exchange field each way.
        /// </summary>
        protected override void PrepareParser(ICabrilloParser parser)
        {
            parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExch;
        }

        /// <summary>
        /// The points are multiplied by the mults.
        /// </summary>
        public override void PrepareTotal(IActionBoxTotal total)
        {
            total.Kind = TotalKindEnum.Multiplication;
        }
    }
}
