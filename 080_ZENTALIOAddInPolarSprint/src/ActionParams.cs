/*
 * Extends the default action parameters with a multiplier scope setting, which both Referee and
 * SWLReferee copy in BeforeFight before scoring.
 */
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.PolarSprint
{
    public class ActionParams : DefaultActionParams
    {
        private MultiplierScopeEnum multiplierScope;

        public MultiplierScopeEnum MultiplierScope
        {
            get { return multiplierScope; }
            set
            {
                // RaiseChanged runs only on a real change, so assigning the current scope again
                // stays silent.
                if (!multiplierScope.Equals(value))
                {
                    multiplierScope = value;

                    RaiseChanged();
                }
            }
        }

        public override void Assign(IActionParams actionParams)
        {
            base.Assign(actionParams);

            if (actionParams is ActionParams)
            {
                // Writes the field directly rather than through the setter, so this copy does not
                // call RaiseChanged itself; a source of another type leaves the scope unchanged.
                multiplierScope = ((ActionParams)actionParams).MultiplierScope;
            }
        }
    }
}
