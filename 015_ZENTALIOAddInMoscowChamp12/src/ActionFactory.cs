/*
 * Sets up contest processing for participant logs: the Cabrillo parser reads RST plus two
 * exchanges, Referee judges each QSO, and the total uses multiplication.
 */
using System;

using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.MoscowChamp12
{
    public class ActionFactory : DefaultActionFactory
    {
        protected override void PrepareParser(ICabrilloParser parser)
        {
            parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExchExch2;
        }

        protected override Type GetRefereeType()
        {
            return typeof(Referee);
        }

        public override void PrepareTotal(IActionBoxTotal total)
        {
            // Referee gives each QSO a score and a multiplier, and this setting combines them by
            // multiplication.
            total.Kind = TotalKindEnum.Multiplication;
        }
    }
}
