/*
 * Holds shared state for a long-running process: a success flag, an optional cancelable operation,
 * a stopwatch for elapsed time, and named logs, counters and captions. The logs, counters and
 * captions are kept in three hashtables and are created the first time a name is looked up. The
 * percent helpers turn pairs of counter values into a figure capped at 100.
 */
using System;
using System.Collections;
using System.Diagnostics;

namespace ZENTALIO.Forms {
    internal class ProcessEnvironment {
        ICancelationSupport operation = null;
        /// <summary>
        /// Starts as true, so a run counts as successful unless something sets it to false.
        /// </summary>
        bool isSuccess = true;
        Stopwatch sw = new Stopwatch();
        Hashtable logs = new Hashtable();
        Hashtable counters = new Hashtable();
        Hashtable captions = new Hashtable();

        public ProcessEnvironment () {
        }

        /// <summary>
        /// A missing name gets a new log that is stored under that name, so later calls with the
        /// same name return the same object.
        /// </summary>
        ProcessLog getLog(string name) {
            object result = logs[name];
            if (result == null) {
                result = new ProcessLog();
                logs[name] = result;
            }
            return (ProcessLog)result;
        }

        ProcessCaption getCaption(string name) {
            object result = captions[name];
            if (result == null) {
                result = new ProcessCaption();
                captions[name] = result;
            }
            return (ProcessCaption)result;
        }

        ProcessCounter getCounter(string name) {
            object result = counters[name];
            if (result == null) {
                result = new ProcessCounter();
                counters[name] = result;
            }
            return (ProcessCounter)result;
        }

        public bool IsSuccess {
            get {
                return isSuccess;
            }
            set {
                isSuccess = value;
            }
        }

        public ICancelationSupport Operation {
            get {
                return operation;
            }
            set {
                operation = value;
            }
        }

        /// <summary>
        /// Reads the stopwatch live, so it keeps growing between Start and Stop; a Stop followed by
        /// a new Start resumes from the total so far rather than from zero.
        /// </summary>
        public TimeSpan Elapsed {
            get {
                return sw.Elapsed;
            }
        }

        public void Start() {
            sw.Start();
        }
        public void Stop() {
            sw.Stop();
        }

        /// <summary>
        /// Uses integer division: 3 of 8 gives 300 / 8 = 37. A total of 0 gives 0, and 12 of 10
        /// gives 120, which is capped to 100.
        /// </summary>
        public int GetPercent(int current, int total) {
            int result;
            if (total != 0) {
                result = Convert.ToInt32(current * 100 / total);
            } else {
                result = 0;
            }
            if (result <= 100) {
                return result;
            } else {
                return 100;
            }
        }

        public int GetPercent(ProcessCounter current, ProcessCounter total) {
            return GetPercent(current.Value, total.Value);
        }

        /// <summary>
        /// Looking up a name that does not exist yet also creates and stores that counter.
        /// </summary>
        public int GetPercent(string currentName, string totalName) {
            return GetPercent( getCounter(currentName) , getCounter(totalName));
        }

        public ProcessLog Log(string name) {
            return getLog(name);
        }

        public ProcessCounter Counter(string name) {
            return getCounter(name);
        }

       public ProcessCaption Caption(string name) {
            return getCaption(name);
        }
    }
}
