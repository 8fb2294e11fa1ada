/*
 * Writes entries to the Windows event log at error, warning and information levels, all routed
 * through one private method that builds the text and writes it. The exception helpers turn an
 * exception's message and stack trace into an error entry. The tree variant walks the inner
 * exception chain so that each level gets its own entry. SetEventSource keeps a source name in
 * static state shared by every caller.
 */
using System;
using System.Diagnostics;
using System.Text;
using Ixledor.Common.Lib.Extensions;

namespace Ixledor.Common.Lib.Infrastructure.Logging
{
    public static class EventLogger
    {
        public const string EXCEPTION_MESSAGE_SEE_STACK_TRACE = "{0} raised exception: {1}. (see exception log for stack trace)";
        /// <summary>
        /// Set only by SetEventSource, and null until that is called.
        /// </summary>
        private static string _eventSource;
        private const string DEFAULT_EVENT_SOURCE = "IXLEDOR Systems Application";
        private const string EVENT_LOG = "Application";

        /// <summary>
        /// This will store the entry into the event logs.
        /// </summary>
        /// <param name="message">Text to be stored in event logs.</param>
        /// <param name="type">Event type to be store in event logs.</param>
        private static void LogEntry(string message, EventLogEntryType type)
        {
            // A null or empty message writes nothing, not even the process header.
            if (string.IsNullOrEmpty(message))
            {
                return;
            }

            // The buffer is sized for the message plus room for the header lines, to limit
            // regrowth.
            StringBuilder builder = new StringBuilder(message.Length + 200);
            // MainModule can be null; the header is then skipped and only the message is written.
            FileVersionInfo currentFileVersionInfo = Process.GetCurrentProcess().MainModule?.FileVersionInfo;
            if (currentFileVersionInfo != null)
            {
                builder.AppendLine("File:             " + currentFileVersionInfo.FileName);
                builder.AppendLine("Product:          " + currentFileVersionInfo.ProductName);
                builder.AppendLine("ProductVersion:   " + currentFileVersionInfo.ProductVersion);
            }

            builder.AppendLine(message);
            // Truncation runs after the header lines are added, so the cap covers header and
            // message together.
            builder.Truncate(32765); // Entry was over 32,766 causing exception
            message = builder.ToString();

            // A new EventLog is created and disposed on each call. It writes under the ".NET
            // Runtime" source with event ID 1026, whatever level the caller asked for.
            using (EventLog eLog = new EventLog { Source = ".NET Runtime" })
            {
                eLog.WriteEntry(message, type, 1026);
            }
        }

        /// <summary>
        /// Null or empty input stores DEFAULT_EVENT_SOURCE instead, so after any call the field
        /// holds a non-empty name.
        /// </summary>
        public static void SetEventSource(string eventSource)
        {
            if (!string.IsNullOrEmpty(eventSource))
            {
                _eventSource = eventSource;
                return;
            }

            _eventSource = DEFAULT_EVENT_SOURCE;
        }

        public static void ErrorEventLogEntry(string message)
        {
            LogEntry(message, EventLogEntryType.Error);
        }

        public static void ExceptionEventLogEntry(Exception ex, bool isInnerException = false)
        {
            // isInnerException only adds the "Inner " prefix, so the entry for a nested exception
            // reads "Inner Exception: ...".
            ErrorEventLogEntry("{0}Exception: {1} \n\nStack: {2}".FormatWith(isInnerException ? "Inner " : string.Empty, ex.Message, ex.StackTrace));
        }

        /// <summary>
        /// Recurses down InnerException, outermost first. An exception wrapping two nested ones
        /// produces three error entries, and the last two are marked Inner.
        /// </summary>
        public static void ExceptionTreeEventLogEntry(Exception ex, bool isInnerException = false)
        {
            ExceptionEventLogEntry(ex, isInnerException);

            if (ex.InnerException != null)
            {
                ExceptionTreeEventLogEntry(ex.InnerException, true);
            }
        }

        public static void InformationEventLogEntry(string message)
        {
            LogEntry(message, EventLogEntryType.Information);
        }

        public static void WarningEventLogEntry(string message)
        {
            LogEntry(message, EventLogEntryType.Warning);
        }
    }
}
