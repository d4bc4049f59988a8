/*
 * Base for property adapters that wrap a target object and report edits through Changed. Attach
 * stores the target and then calls AssignFrom so a subclass can copy from it; subclasses call
 * RaiseChanged after changing the target, and Lock and Unlock switch those notifications off and
 * on.
 */
using System;
using ZENTALIO.Core.Base;
using System.ComponentModel;
using System.Drawing.Design;
using ZENTALIO.Properties;

namespace ZENTALIO.Props
{
    public class CustomProperties : ICustomProperties
    {
        private bool locked;
        private object target;

        public event EventHandler Changed;

        [Browsable(false)]
        public object Target
        {
            get { return this.target; }
        }

        public void Attach(object target)
        {
            this.target = target;
            // Target is set first, so an AssignFrom override can already read it.
            this.AssignFrom(target);
        }

        protected void RaiseChanged()
        {
            // Changes made while locked are dropped, not queued, and Unlock does not replay them.
            if (!locked)
            {
                // Copying to a local keeps the null check and the call on the same delegate even
                // if a handler unsubscribes in between.
                EventHandler handler = Changed;
                if (handler != null)
                {
                    // Handlers receive null event args, so they must not use e.
                    handler(this, null);
                }
            }            
        }

        public void Lock()
        {
            // A plain flag, not a counter: two Lock calls followed by one Unlock leave the adapter
            // unlocked.
            this.locked = true;
        }

        public void Unlock()
        {
            this.locked = false;
        }

        public virtual void Assign(CustomProperties props)
        {}

        public virtual void AssignFrom(object target)
        {}

        /// <summary>
        /// Shows a properties object as an expandable row of its own properties.
        /// </summary>
        public class PropertiesConverter : ExpandableObjectConverter
        {
        }
    }
}
