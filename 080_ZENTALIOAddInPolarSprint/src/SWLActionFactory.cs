/*
 * Plugs SWLReferee into the default listener factory and, as for the main factory, sets the total
 * to the multiplication kind.
 */
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.SWL;

namespace ZENTALIO.AddIn.PolarSprint
{
    public class SWLActionFactory : DefaultSWLActionFactory
    {
        protected override System.Type GetRefereeType()
        {
            return typeof(SWLReferee);
        }

        public override void PrepareTotal(IActionBoxTotal total)
        {
            total.Kind = TotalKindEnum.Multiplication;
        }
    }
}
