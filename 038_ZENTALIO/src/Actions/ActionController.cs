/*
 * Keeps a list of registered actions and sets each one's Enabled flag from an array of allowed
 * kinds; IsEnabled then reports that flag for a kind. Register must come before SetEnabled, since
 * SetEnabled only touches actions already in the list.
 */
namespace ZENTALIO.Actions
{
    using System;
    using System.Collections.Generic;

    internal class ActionController
    {
        private List<Action> actions;

        public ActionController()
        {
            actions = new List<Action>();
        }

        public void Register(Action action)
        {
            // Null actions are dropped silently, so the loops below need no null checks.
            if ( action != null )
            {
                actions.Add( action );
            }
        }

        public void SetEnabled(ActionEnum[] state)
        {
            for ( int i = 0; i < actions.Count; i++ )
            {
                // Every registered action is rewritten: kinds absent from state, or all of them
                // when state is null, become disabled.
                actions[i].Enabled = stateContains( state, actions[i].Kind );
            }
        }

        private Action getAction(ActionEnum kind)
        {
            for ( int i = 0; i < actions.Count; i++ )
            {
                // Returns the first match, so with duplicate kinds only the earliest registered
                // action is seen by IsEnabled.
                if ( actions[i].Kind.Equals( kind ) )
                {
                    return actions[i];
                }
            }

            return null;
        }

        private bool stateContains(ActionEnum[] state, ActionEnum value)
        {
            if ( state != null )
            {
                for ( int i = 0; i < state.Length; i++ )
                {
                    if ( state[i].Equals( value ) )
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public bool IsEnabled(ActionEnum kind)
        {
            Action a = getAction( kind );
            // An unregistered kind reads as disabled.
            return a != null && a.Enabled;
        }
    }
}
