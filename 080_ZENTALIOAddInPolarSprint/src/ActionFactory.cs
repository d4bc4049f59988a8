/*
 * Plugs this contest's Parser and Referee types into the default action factory and sets the
 * action total to the multiplication kind.
 */
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.PolarSprint
{
    public class ActionFactory : DefaultActionFactory
    {
        protected override System.Type GetParserType()
        {
            return typeof(Parser);
        }

        protected override System.Type GetRefereeType()
        {
            return typeof(Referee);
        }

        public override void PrepareTotal(IActionBoxTotal total)
        {
            total.Kind = TotalKindEnum.Multiplication;
        }
    }
}
