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
            // The mults are added to the points.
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
            // QSO lines carry RST and one exchange field each way.
            parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExch;
        }

        public override void PrepareTotal(IActionBoxTotal total)
        {
            total.Kind = TotalKindEnum.Multiplication;
        }
    }
}
