/*
 * Keeps the latest status event and pushes every status change to registered observers. WriteEvent
 * stores the event as the plain event before notifying, and Clear empties the stored events before
 * broadcasting an Empty event with an empty message.
 */
using System.Collections.Generic;

namespace ZENTALIO.StatusBar {
    public class StatusEngine: IStatusEngine { 
        private StatusEvents statusEvents = new StatusEvents();
        /// <summary>
        /// Created on the first registration; until then, posting and unregistering do nothing.
        /// </summary>
        private List<IStatusObserver> observers = null;

        public void RegisterObserver(IStatusObserver observer) {
            if(observers == null) {
                observers = new List<IStatusObserver>();
            } // if
            observers.Add(observer);
        } // RegisterObserver

        public void UnregisterObserver(IStatusObserver observer) {
            if(observers != null) {
                observers.Remove(observer);
            } // if
        } // UnregisterObserver

        private void postEvent(IStatusEvent evt) {
            if(observers != null) {
                // Each observer gets its own StatusEventArgs wrapping the same event, in
                // registration order; an observer registered twice is notified twice.
                foreach(IStatusObserver observer in observers) { 
                    StatusEventArgs e = new StatusEventArgs(this, evt);
                    observer.StatusUpdated(e);
                } // foreach
            } // if
        } // postEvent

        public void Clear () { 
            statusEvents.Clear();
            postEvent(new StatusEvent(StatusEventKind.Empty, string.Empty));
        } // Clear

        public void WriteEvent(StatusEventKind kind, string message) {
            StatusEvent evt = new StatusEvent(kind, message);
            this.statusEvents.PlainEvent = evt;
            this.postEvent(evt);
        } // WriteEvent
    } // StatusEngine
}
