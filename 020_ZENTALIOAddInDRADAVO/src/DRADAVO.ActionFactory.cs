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
        /// Both the contest log and the listener log use the same exchange format and total kind,
        /// so a change here belongs in the listener factory too.
        /// </summary>
        protected override void PrepareParser(ICabrilloParser parser)
        {
            parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExch;
        }

        public override void PrepareTotal(IActionBoxTotal total)
        {
            total.Kind = TotalKindEnum.Multiplication;
        }


    }
}
