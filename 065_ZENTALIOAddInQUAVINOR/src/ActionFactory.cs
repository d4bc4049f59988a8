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
        /// Cabrillo exchanges for this contest are parsed with the Multiple exchange format.
        /// </summary>
        protected override void PrepareParser(ICabrilloParser parser)
        {
            parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExch;
        }

        /// <summary>
        /// Totals for this contest are of the Dynamic kind.
        /// </summary>
        public override void PrepareTotal(IActionBoxTotal total)
        {
            total.Kind = TotalKindEnum.Multiplication;
        }
    }
}
