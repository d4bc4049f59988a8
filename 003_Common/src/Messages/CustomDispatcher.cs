/*
 * Broadcasts messages to registered listeners in reverse registration order and creates the
 * listener list only on the first registration.
 */
using System.Collections.Generic;

namespace Common.Messages
{
    public interface IMessageListener
    {
        void ProcessMessage(CustomMessage message);
    }

    public class CustomDispatcher
    {
        private List<IMessageListener> listeners;

        protected List<IMessageListener> Listeners
        {
            get
            {
                if (listeners == null)
                    listeners = new List<IMessageListener>();
                return listeners;
            }
        }

        private int indexOf(IMessageListener listener)
        {
            if (listener != null && listeners != null)
                return listeners.IndexOf(listener);

            return -1;
        }

        public void Register(IMessageListener listener)
        {
            // Duplicates are not checked, so a listener registered twice receives each message
            // twice and needs two Unregister calls.
            if (listener != null)
                Listeners.Add(listener);
        }
        
        public void Unregister(IMessageListener listener)
        {
            int i = indexOf(listener);
            if (i >= 0)
                Listeners.RemoveAt(i);
        }
        
        private int count
        {
            get
            {
                if (listeners != null)
                    return listeners.Count;

                return 0;
            }
        }
        
        public void Send(CustomMessage message)
        {
            // Null messages are dropped. The start index is read once and the walk goes downward,
            // so a listener can unregister itself inside ProcessMessage without others being
            // skipped, and listeners added during the send are not called.
            if (message != null)
                for (int i = count - 1; i >= 0; i--)
                    listeners[i].ProcessMessage(message);
        }
    }
}
