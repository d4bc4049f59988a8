/*
 * Adapts the default action factory for this contest: its referee is Referee, Cabrillo QSO lines
 * are read as RST plus one exchange field, and totals are combined by multiplication.
 */
using System;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.DRADAVO
{
    public class ActionFactory : DefaultActionFactory
    {
        protected override Type GetRefereeType()
        {
            return typeof(Referee);
        }

        /// <summary>
        /// QSO lines carry RST and one exchange field each way.
        /// </summary>
        protected override void PrepareParser(ICabrilloParser parser)
        {
            parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExch;
        }

        public override void PrepareTotal(IActionBoxTotal total)
        {
            // The multiplier Referee sets is 0 or 1 per contact.
            total.Kind = TotalKindEnum.Multiplication;
        }


    }
}
