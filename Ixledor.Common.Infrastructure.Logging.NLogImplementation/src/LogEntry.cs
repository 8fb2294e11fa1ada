/*
 * Represents one log record read back from the JSON log files, and turns the stored NLog level
 * name into the common library's own severity enum.
 */
using System;
using Ixledor.Common.Lib.Infrastructure.Logging;

namespace Ixledor.Common.Infrastructure.Logging.NLogImplementation
{
    public class LogEntry : ILogEntry
    {
        public DateTime CreatedDateTime { get; set; }

        /// <summary>
        /// Parses the stored name with NLog.LogLevel.FromString and maps it. Info, Warn, Error,
        /// Debug and Trace map to their namesakes and Fatal becomes CriticalError. A null or empty
        /// name, or any other level such as Off, becomes Undefined.
        /// </summary>
        public LogLevelSeverity LogLevelSeverity
        {
            get
            {
                if (string.IsNullOrEmpty(Level))
                {
                    return LogLevelSeverity.Undefined;
                }

                var nlogLevel = NLog.LogLevel.FromString(Level);
                if (nlogLevel == NLog.LogLevel.Info)
                {
                    return LogLevelSeverity.Info;
                }

                if (nlogLevel == NLog.LogLevel.Error)
                {
                    return LogLevelSeverity.Error;
                }

                if (nlogLevel == NLog.LogLevel.Fatal)
                {
                    return LogLevelSeverity.CriticalError;
                }

                if (nlogLevel == NLog.LogLevel.Warn)
                {
                    return LogLevelSeverity.Warning;
                }

                if (nlogLevel == NLog.LogLevel.Debug)
                {
                    return LogLevelSeverity.Debug;
                }

                if (nlogLevel == NLog.LogLevel.Trace)
                {
                    return LogLevelSeverity.Trace;
                }

                return LogLevelSeverity.Undefined;
            }
        }

        public string MachineName { get; set; }

        public string Identity { get; set; }

        public string ProcessName { get; set; }

        public string AssemblyVersion { get; set; }

        public string Environment { get; set; }

        /// <summary>
        /// Only settable from outside, so JSON deserialisation can fill it while readers use the
        /// mapped LogLevelSeverity instead.
        /// </summary>
        public string Level { private get; set; }

        public string Message { get; set; }
    }
}
