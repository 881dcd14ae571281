using System;
using System.Diagnostics;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Diagnostics
{
    /// <summary>
    /// A named source of log entries, which it hands to the subscribers of <see cref="LogEntry"/> and writes to the
    /// trace listeners.
    /// </summary>
    [CLSCompliant(true)]
    public class NotifyingEventSource
    {
        /// <summary>
        /// Initializes the event source.
        /// </summary>
        public NotifyingEventSource([NotNull] string name)
        {
            Name = name ?? throw new ArgumentNullException(nameof(name));
        }

        /// <summary>The name of the event source.</summary>
        [NotNull]
        public string Name { get; private set; }

        /// <summary>Occurs when the source makes a log entry.</summary>
        public event EventHandler<LogEntryEventArgs> LogEntry;

        /// <summary>
        /// Makes a log entry.
        /// </summary>
        protected void RaiseLogEntry([NotNull] string message, EventLogEntryType entryType, long instanceId)
        {
            var e = new LogEntryEventArgs(Name, message, entryType, instanceId);
            switch (entryType)
            {
                case EventLogEntryType.Error:
                case EventLogEntryType.FailureAudit:
                    Trace.TraceError(e.ToString());
                    break;
                case EventLogEntryType.Warning:
                    Trace.TraceWarning(e.ToString());
                    break;
                default:
                    Trace.TraceInformation(e.ToString());
                    break;
            }
            LogEntry?.Invoke(this, e);
        }
    } // NotifyingEventSource
}
