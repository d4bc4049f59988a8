/*
 * Status bar event arguments that read the status from the engine when Status is accessed, not
 * when the arguments are created.
 */
#region Using directives

using System;

#endregion

namespace ZENTALIO.StatusBar
{
    public sealed class StatusEventArgs : EventArgs
    {
        #region fields

        private StatusEngine engine;

        #endregion

        #region constructor

        /// <summary>
        /// Internal, so only code in this assembly can create these arguments.
        /// </summary>
        internal StatusEventArgs( StatusEngine engine )
        {
            this.engine = engine;
        }

        #endregion

        #region properties

        public string Status
        {
            get
            {
                return engine.GetStatus();
            }
        }
        #endregion
    }
}
