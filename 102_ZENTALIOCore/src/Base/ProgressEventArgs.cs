using System;

namespace ZENTALIO.Core.Base
{
    /// <summary>
    /// Carries the progress of a long job, in percent.
    /// </summary>
    public class ProgressEventArgs : EventArgs
    {
        private int percent;

        public ProgressEventArgs(int percent)
        {
            this.percent = percent;
        }

        public int Percent
        {
            get { return percent; }
        }
    }
}
