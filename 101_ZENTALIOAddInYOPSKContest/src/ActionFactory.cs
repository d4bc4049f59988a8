/*
 * Configures the contest's main action: it supplies Referee as the scorer, makes totals multiply
 * points by multipliers, and parses Cabrillo QSO lines as RST plus one exchange field.
 */
using System;

using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.YOPSKContest
{
    public class ActionFactory : DefaultActionFactory
    {
        protected override Type GetRefereeType()
        {
            return typeof(Referee);
        }

        public override void PrepareTotal(IActionBoxTotal total)
        {
            // The final score is points times multipliers, not their sum.
            total.Kind = TotalKindEnum.Multiplication;
        }

        protected override void PrepareParser(ICabrilloParser parser)
        {
            // QSO lines carry RST and one exchange field each way.
            parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExch;
        }
    }
}
