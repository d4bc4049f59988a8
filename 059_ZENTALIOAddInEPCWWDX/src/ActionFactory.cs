/**
 * ActionFactory for EPC WWDX
 **/

using System;

using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.EPCWWDX
{
    /// <summary>
    /// Contest-specific factory: plugs in this referee, serial exchange parsing and per-country
    /// totals.
    /// </summary>
    public class ActionFactory : DefaultActionFactory
    {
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
            total.Kind = TotalKindEnum.Multiplication;
        }
    }
}
