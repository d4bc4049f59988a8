using System;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.A1A
{
    public class ActionFactory : DefaultActionFactory
    {
        protected override Type GetRefereeType()
        {
            return typeof(Referee);
        }

        /// <summary>
        /// Totals are grouped per band, matching the duplicate check, which keys on call and band.
        /// </summary>
        public override void PrepareTotal(IActionBoxTotal total)
        {
            total.Kind = TotalKindEnum.Multiplication;
        }
    }
}
