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
        /// Exchanges are parsed as three fields; the second received field is read as the locator.
        /// </summary>
        protected override void PrepareParser(ICabrilloParser parser)
        {
            parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExchExch2;
        }
        
        /// <summary>
        /// Totals use the regular kind, which sums the QSO points and the extra field points.
        /// </summary>
        public override void PrepareTotal(IActionBoxTotal total)
        {
            total.Kind = TotalKindEnum.Adding;
        }
    }
}
