/*
 * Configures participant scoring. It names Referee as the referee type, sets the Cabrillo parser
 * to the RST-plus-exchange layout, and sets the total kind to multiplication.
 */
using System;
using ZENTALIO.Core.Action;
namespace ZENTALIO.AddIn.Nauryz
{
    public class ActionFactory : DefaultActionFactory
    {
        #region IActionFactory Members

        protected override Type GetRefereeType()
        {
            return typeof(Referee);
        }

        protected override void PrepareParser(ICabrilloParser parser)
        {
            // QSO lines carry RST and one exchange field each way.
            parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExch;
        }

        public override void PrepareTotal(IActionBoxTotal total)
        {
            // Points and mults are multiplied, so 40 points with 5 mults totals 200.
            total.Kind = TotalKindEnum.Multiplication;
        }

        #endregion
    }
}
