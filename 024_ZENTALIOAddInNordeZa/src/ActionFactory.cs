using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.SWL;

namespace ZENTALIO.AddIn.NordeZa
{
    /// <summary>
    /// Фабрика для проверки работы в эфире.
    /// </summary>
    public class SWLActionFactory : DefaultSWLActionFactory
    {
        /// <summary>
        /// Listener reports are judged by SWLReferee, so they never reach the contact rules in
        /// Referee.
        /// </summary>
        protected override Type GetRefereeType() => typeof(SWLReferee);

        public override void PrepareTotal(IActionBoxTotal total)
        {
            // Totals for listeners are grouped by call and round only, with no band, matching the
            // call plus round duplicate key in SWLReferee.
            total.Kind = TotalKindEnum.Adding;
        }
    }

    /// <summary>
    /// Фабрика для проверки абонетов.
    /// </summary>
    public class ActionFactory : DefaultActionFactory
    {
        protected override Type GetRefereeType() => typeof(Referee);

        protected override void PrepareParser(ICabrilloParser parser)
        {
            // Exchange is read as call, serial and area; the area ends up in RcvdExch, which
            // Referee uses as the district multiplier name.
            parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExch;
        }

        public override void PrepareTotal(IActionBoxTotal total)
        {
            total.Kind = TotalKindEnum.Multiplication;
        }
    }
}
