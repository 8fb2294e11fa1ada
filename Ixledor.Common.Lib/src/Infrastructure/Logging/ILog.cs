using System;
using System.Collections.Generic;

namespace Ixledor.Common.Lib.Infrastructure.Logging
{
    /// <summary>
    /// Logger whose Level decides, through CheckLogLevelSeverity, which entries are written.
    /// </summary>
    public interface ILog
    {
        /// <summary>
        /// Gets or sets the level.
        /// </summary>
        /// <value>
        /// The level.
        /// </value>
        int Level { get; set; }

        /// <summary>
        /// Checks the log level severity against the LogEntry.Level and determines if it should be logged.
        /// </summary>
        /// <param name="level">The level.</param>
        /// <returns>
        ///   <c>true</c> if [check log level severity] [the specified level]; otherwise, <c>false</c>.
        /// </returns>
        bool CheckLogLevelSeverity(LogLevel level);

        /// <summary>
        /// Logs an entry as a Trace entry.
        /// </summary>
        /// <param name="message">The message.</param>
        void Trace(string message);

        /// <summary>
        /// Logs an entry as an Info entry.
        /// </summary>
        /// <param name="message">The message.</param>
        void Info(string message);

        /// <summary>
        /// Logs an entry as a Warning entry.
        /// </summary>
        /// <param name="message">The message.</param>
        void Warning(string message);

        /// <summary>
        /// Logs an entry as an Error entry.
        /// </summary>
        /// <param name="message">The message.</param>
        void Error(string message);

        /// <summary>
        /// Adds an exception to the log.
        /// </summary>
        /// <param name="exception">The exception.</param>
        void Exception(Exception exception);

        /// <summary>
        /// Gets the logs.
        /// </summary>
        /// <returns></returns>
        IEnumerable<ILogEntry> GetLogs();

        /// <summary>
        /// Clears the Trace log.
        /// </summary>
        /// <param name="olderThanDateTime">The older than date time.</param>
        bool ClearTraceLogs(DateTime? olderThanDateTime = null);

        /// <summary>
        /// Clears the log.
        /// </summary>
        bool ClearGeneralLogs(DateTime? olderThanDateTime = null);

        /// <summary>
        /// Clears all logs.
        /// </summary>
        void ClearAllLogs();

    }
}
