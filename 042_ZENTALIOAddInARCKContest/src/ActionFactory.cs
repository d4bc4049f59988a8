/*
 * Plugs the contest add-in into the core by overriding factory hooks. These hooks supply the
 * referee and parser types the base factory builds, set the parser's Cabrillo exchange format, and
 * make the score total additive.
 */
using System;

using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.SWL;
using ZENTALIO.Core.Action.Utils;

namespace ZENTALIO.AddIn.ARCKContest
{
    public class ActionFactory : DefaultActionFactory
    {
        protected override Type GetRefereeType()
        {
            return typeof(Referee);
        }

        protected override Type GetParserType()
        {
            return typeof(Parser);
        }

        protected override void PrepareParser(ICabrilloParser parser)
        {
            // QSO lines carry RST and one exchange field each way.
            parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExch;
        }

        public override void PrepareTotal(IActionBoxTotal total)
        {
            // The mults are added to the points.
            total.Kind = TotalKindEnum.Adding;
        }
    }

    /// <summary>
    /// The listener-log factory replaces only the referee type and keeps every other default.
    /// </summary>
    class SWLActionFactory : DefaultSWLActionFactory
    {
        protected override Type GetRefereeType()
        {
            return typeof(SWLReferee);
        }
    }
}
