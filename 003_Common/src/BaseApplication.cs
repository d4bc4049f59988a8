/*
 * Base class whose empty virtual hooks form the lifecycle that Common.Application drives;
 * subclasses override Run, Exit and DoEvents.
 */
using System.Windows.Forms;

namespace Common
{
    public class BaseApplication
    {
        protected virtual void Initialize(string[] args)
        {
        }

        public virtual void Run(string[] args)
        {
        }

        public virtual void Exit()
        {
        }

        public virtual void DoEvents()
        {
        }
    }
}
