/*
 * Declares the event log contract: an engine takes written events and exceptions and notifies
 * registered observers through LogUpdated. LogEventKind mixes control kinds (BeginUpdates,
 * EndUpdates, Clear, Whitespace) with severity levels, matching the engine's own operations.
 */
namespace ZENTALIO.EventLog
{
    using System;

    using ZENTALIO.ProgressBar;

    public enum LogEventKind
    {
        BeginUpdates,
        EndUpdates,

        Clear,

        Whitespace,

        Info,
        Warning,
        Error,
        Exception,
    }

    public interface ILogEvent
    {
        LogEventKind Kind { get; set; }
        string Message { get; set; }
    }

    public interface ILogObserver
    {
        void LogUpdated(LogEventArgs e);
    }

    public interface ILogEngine
    {
        void BeginUpdates();
        void EndUpdates();

        void RegisterObserver(ILogObserver observer);
        void UnregisterObserver(ILogObserver observer);

        void Clear();
        void WriteEvent(LogEventKind kind, string message);
        void WriteException(Exception e);
        void WriteException(Exception e, bool extInfo);
        string EventsToString();
    }
}
