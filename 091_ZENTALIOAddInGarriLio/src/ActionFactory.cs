using System;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.GarriLio
{
    public class ActionFactory : DefaultActionFactory
    {
        /// <summary>
        /// Makes regular contacts use Referee instead of the default referee.
        /// </summary>
        protected override Type GetRefereeType()
        {
            return typeof(global::ZENTALIO.AddIn.GarriLio.Referee);
        }
        /// <summary>
        /// разновидность подсчёта очков
        /// </summary>
        public override void PrepareTotal(IActionBoxTotal total)
        {
            // The points are multiplied by the mults.
            total.Kind = TotalKindEnum.Multiplication;
        }
    }
}
