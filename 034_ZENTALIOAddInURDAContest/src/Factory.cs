/*
 * Supplies the URDA contest's pieces to the core action framework. Each of the two factories names
 * the referee type that scores its kind of log, and both set the total kind to multiplication. The
 * regular factory also sets the Cabrillo parser to read RST plus one exchange field.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.SWL;

namespace ZENTALIO.AddIn.URDAContest
{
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
            // The SWL factory below sets the same total kind, so both log kinds combine their
            // results the same way.
            total.Kind = TotalKindEnum.Multiplication;
        }
    }

    public class SWLActionFactory : DefaultSWLActionFactory
    {
        protected override Type GetRefereeType()
        {
            return typeof(SWLReferee);
        }

        public override void PrepareTotal(IActionBoxTotal total)
        {
            total.Kind = TotalKindEnum.Multiplication;
        }
    }
}
