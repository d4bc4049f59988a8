/*
 * Tells the default SWL action factory to use SWLReferee, and makes the total the sum of points
 * and mults for listener logs.
 */
using ZENTALIO.Core.Action.SWL;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.LZDXContest
{
    public class SWLActionFactory : DefaultSWLActionFactory
    {
        protected override System.Type GetRefereeType()
        {
            return typeof(ZENTALIO.AddIn.LZDXContest.SWLReferee);
        }

        /// <summary>
        /// The mults are added to the points.
        /// </summary>
        public override void PrepareTotal(IActionBoxTotal total)
        {
            total.Kind = TotalKindEnum.Adding;
        }
    }
}
