/*
 * Tells the default action factory to use this contest's Referee for scoring, and makes the box
 * total the product of points and mults.
 */
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.LZDXContest
{
    public class ActionFactory : DefaultActionFactory
    {
        protected override System.Type GetRefereeType()
        {
            return typeof(ZENTALIO.AddIn.LZDXContest.Referee);
        }

        /// <summary>
        /// The points are multiplied by the mults.
        /// </summary>
        public override void PrepareTotal(IActionBoxTotal total)
        {
            total.Kind = TotalKindEnum.Multiplication;
        }
    }
}
