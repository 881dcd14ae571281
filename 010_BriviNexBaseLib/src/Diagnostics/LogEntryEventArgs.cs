using System;
using System.Diagnostics;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Diagnostics
{
    /// <summary>
    /// Data of a log entry raised by an event source.
    /// </summary>
    [Serializable]
    [CLSCompliant(true)]
    public class LogEntryEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes the event data.
        /// </summary>
        public LogEntryEventArgs([NotNull] string eventSourceName, [NotNull] string message, EventLogEntryType entryType, long instanceId)
        {
            EventSourceName = eventSourceName;
            Message = message;
            EntryType = entryType;
            InstanceId = instanceId;
        }

        /// <summary>The name of the event source.</summary>
        [NotNull]
        public string EventSourceName { get; private set; }

        /// <summary>The text of the entry.</summary>
        [NotNull]
        public string Message { get; private set; }

        /// <summary>The kind of the entry.</summary>
        public EventLogEntryType EntryType { get; private set; }

        /// <summary>The identifier of the entry.</summary>
        public long InstanceId { get; private set; }

        public override string ToString()
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} {1} ({2}): {3}",
                EventSourceName, EntryType, InstanceId, Message);
        }
    } // LogEntryEventArgs
}
