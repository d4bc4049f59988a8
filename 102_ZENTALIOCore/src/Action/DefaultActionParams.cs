/*
 * Base for action parameters that raises Changed on edits unless locked. Lock suppresses
 * notifications rather than queuing them: changes made while locked raise nothing, even after
 * Unlock.
 */
namespace ZENTALIO.Core.Action
{
    using System;
    using ZENTALIO.Core.Base;

    public class DefaultActionParams : IActionParams, ICustomProperties
    {
        private bool locked = false;
        public event EventHandler Changed;

        protected void RaiseChanged()
        {
            if (!locked)
            {
                if (this.Changed != null)
                {
                    // Sends null instead of EventArgs.Empty, so handlers must not rely on a
                    // non-null argument.
                    this.Changed(this, null);
                }
            }
        }

        #region IActionParams Members
        public void Lock()
        {
            this.locked = true;
        }

        public void Unlock()
        {
            this.locked = false;
        }

        /// <summary>
        /// Does nothing here; derived classes override it to copy their own values.
        /// </summary>
        public virtual void Assign(IActionParams actionParams)
        {
        }
        #endregion
    }
}
