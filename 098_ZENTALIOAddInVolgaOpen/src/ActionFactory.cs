/*
 * Switches the contest's total to multiplying points by mults, and hands out the Volga Open
 * Referee.
 */
using System;

namespace ZENTALIO.AddIn.VolgaOpen
{
    public class ActionFactory : ZENTALIO.Core.Action.DefaultActionFactory
    {
        /// <summary>
        /// The type returned here is the one that scores each QSO.
        /// </summary>
        protected override Type GetRefereeType()
        {
            return typeof(Referee);
        }

        public override void PrepareTotal(Core.Action.IActionBoxTotal total)
        {
            // The points are multiplied by the mults.
            total.Kind = Core.Action.TotalKindEnum.Multiplication;
        }
    }
}
