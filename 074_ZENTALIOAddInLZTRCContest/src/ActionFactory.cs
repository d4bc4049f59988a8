/*
 * Gives the default action factory this contest's Referee and totals that multiply points by
 * mults.
 */
using ZENTALIO.Core;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.LZTRCContest
{
    public class ActionFactory : DefaultActionFactory
	{
        /// <summary>
        /// Returns the Referee type declared in this add-in, not an instance.
        /// </summary>
        protected override System.Type GetRefereeType()
        {
            return typeof(Referee);
        }

        public override void PrepareTotal(ZENTALIO.Core.Action.IActionBoxTotal total)
        {
            // The points are multiplied by the mults.
            total.Kind = TotalKindEnum.Multiplication;
        }
	}
}
