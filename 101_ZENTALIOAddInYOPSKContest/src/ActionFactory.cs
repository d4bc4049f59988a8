using System;

using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.YOPSKContest
{
    /// <summary>
    /// Plugs the contest referee and total kind into the default action pipeline for operator logs.
    /// </summary>
    public class ActionFactory : DefaultActionFactory
    {
        protected override Type GetRefereeType()
        {
            return typeof(Referee);
        }

        public override void PrepareTotal(IActionBoxTotal total)
        {
            total.Kind = TotalKindEnum.Multiplication;
        }

        protected override void PrepareParser(ICabrilloParser parser)
        {
            // Received exchanges are read as labelled fields.
            parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExch;
        }
    }
}
