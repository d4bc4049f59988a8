/*
 * Keeps every written log event in memory and reports each one to registered observers.
 * BeginUpdates and EndUpdates nest through a counter. While the counter is above zero, events are
 * still stored but observers are not told of them. Only the outermost pair sends BeginUpdates and
 * EndUpdates markers, so observers can refresh once per batch.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace ZENTALIO.EventLog
{
    public class LogEngine : ILogEngine
    {
        private List<ILogEvent> events = new List<ILogEvent>();
        
        private int updatesCount;

        private List<ILogObserver> observers;

        #region ILogEngine Members

        public void BeginUpdates()
        {
            // Posted before the increment, while the counter is still zero, so observers do
            // receive this marker.
            if (updatesCount == 0)
                postEvent(new LogEvent(LogEventKind.BeginUpdates, string.Empty));

            updatesCount++;
        }

        public void EndUpdates()
        {
            // Extra EndUpdates calls with no matching BeginUpdates are ignored, which keeps the
            // counter from going negative.
            if (updatesCount > 0)
            {
                updatesCount--;
                if (updatesCount == 0)
                    postEvent(new LogEvent(LogEventKind.EndUpdates, string.Empty));
            }
        }

        public void RegisterObserver(ILogObserver observer)
        {
            if (observers == null)
                observers = new List<ILogObserver>();

            observers.Add(observer);
        }

        public void UnregisterObserver(ILogObserver observer)
        {
            if (observers != null)
                observers.Remove(observer);
        }

        private void postEvent(ILogEvent evt)
        {
            if (updatesCount == 0 && observers != null)
            {
                // Observers must not register or unregister from inside LogUpdated, since changing
                // the list during this loop throws.
                foreach (ILogObserver observer in observers)
                {
                    LogEventArgs e = new LogEventArgs(this, evt);
                    observer.LogUpdated(e);
                }
            }  
        }

        public void Clear()
        {
            events.Clear();
            postEvent(new LogEvent(LogEventKind.Clear, string.Empty));    
        }

        public void WriteEvent(LogEventKind kind, string message)
        {
            LogEvent evt = new LogEvent(kind, message);
            events.Add(evt);
            postEvent(evt);            
        }

        public void WriteException(Exception e)
        {
            WriteEvent(LogEventKind.Exception, e.Message);
        }

        public void WriteException(Exception e, bool extInfo)
        {
            // ToString includes the exception type and stack trace, not just the message.
            WriteEvent(LogEventKind.Exception, e.ToString());
        }

        public string EventsToString()
        {
            StringBuilder builder = new StringBuilder();
            foreach (ILogEvent e in events)
            {
                builder.AppendLine(e.Message);
            }

            return builder.ToString();
        }

        #endregion
    }
}
