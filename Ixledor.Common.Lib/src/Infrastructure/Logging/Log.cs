namespace Ixledor.Common.Lib.Infrastructure.Logging
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;

    using Ixledor.Common.Lib.Extensions;
    using Ixledor.Common.Lib.Helpers;

    /// <summary>
    /// Static facade over the ILog resolved from IoC. When the logger can't be used, every write
    /// falls back to the system event log instead of throwing.
    /// </summary>
    public static class Log
    {
        #region Constants

        /// <summary>
        /// {0} is the message kind and {1} is the original text, so the event log entry still holds
        /// what was meant to be logged.
        /// </summary>
        private const string LogFailureMessage = "Failed to resolve Log from IoC. Attempted to write the following '{0}' message:\r\n{1}";

        /// <summary>
        /// In minutes. Read by WatchDog and also printed in its message.
        /// </summary>
        private const double WatchDogFrequency = 10.0;

        #endregion

        #region Static Fields

        private static readonly ILog Logger;

        private static DateTime _lastWatchDog = DateTime.MinValue;

        #endregion

        #region Constructors and Finalizers

        /// <summary>
        /// Logger stays null when IoC is not initialised or has no ILog. Each call then throws
        /// inside its try and is redirected to the event log.
        /// </summary>
        static Log()
        {
            if (IoC.IsInitialised() && IoC.IsRegistered<ILog>())
            {
                Logger = IoC.Resolve<ILog>();
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// False when IoC had no logger at type initialisation. Because Logger is readonly, a later
        /// registration does not change this.
        /// </summary>
        public static bool IsInitialised => Logger != null;

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Application start log. Will register the start of the application.
        /// </summary>
        /// <param name="appName">The App name.</param>
        [DebuggerStepThrough]
        public static void AppStart(string appName = null)
        {
            var name = !string.IsNullOrEmpty(appName) ? appName : "application";
            // Passes LogLevel.Disabled rather than Minimal. Whether the line is written is left to
            // CheckLogLevelSeverity.
            InternalInfo(LogLevel.Disabled, "{0} started".FormatWith(name));
        }

        /// <summary>
        /// Application stop log. Will register the stop of the application.
        /// </summary>
        /// <param name="appName">The App name.</param>
        [DebuggerStepThrough]
        public static void AppStop(string appName = null)
        {
            var name = !string.IsNullOrEmpty(appName) ? appName : "application";
            InternalInfo(LogLevel.Disabled, "{0} stopped".FormatWith(name));
        }

        /// <summary>
        /// Watch Dog log. Will register that the application is still running, at most once per watchdog period.
        /// </summary>
        /// <param name="appName">The App name.</param>
        [DebuggerStepThrough]
        public static void WatchDog(string appName = null)
        {
            // The first call always logs, because the timestamp starts at MinValue. After that,
            // calls inside the 10-minute window return silently. Example: a log at 09:00 skips
            // every call until 09:10.
            if (_lastWatchDog != DateTime.MinValue &&
                !_lastWatchDog.AddMinutes(WatchDogFrequency).IsInThePast())
            {
                return;
            }

            // The timestamp is set before writing, so a failed write still starts a new window.
            _lastWatchDog = SystemTime.Now();
            var name = !string.IsNullOrEmpty(appName) ? appName : "application";
            InternalInfo(LogLevel.Disabled, "{0} watchdog (frequency: {1} minutes)".FormatWith(name, WatchDogFrequency));
        }

        /// <summary>
        /// A missing configuration setting message should be logged when a configurable setting has not been provided.
        /// </summary>
        /// <param name="message">The missing setting message.</param>
        [DebuggerStepThrough]
        public static void MissingConfigurationSetting(string message)
        {
            InternalWarning(LogLevel.Disabled, message);
        }

        /// <summary>
        /// Traces the message as a Trace log type.
        /// Default log level will be set to Minimal.
        /// </summary>
        /// <param name="message">The message to process.</param>
        /// <exception cref="System.ArgumentNullException">if the message supplied is empty.</exception>
        public static void Trace(string message)
        {
            InternalTrace(LogLevel.Minimal, message);
        }

        /// <summary>
        /// Logs the message as a Information log type.
        /// Default log level will be set to Minimal.
        /// </summary>
        /// <param name="message">The message to process.</param>
        /// <exception cref="System.ArgumentNullException">if the message supplied is empty.</exception>
        public static void Info(string message)
        {
            InternalInfo(LogLevel.Minimal, message);
        }

        /// <summary>
        /// Logs the message as a Information log type.
        /// </summary>
        /// <param name="level">The log level of detail.</param>
        /// <param name="message">The message to process.</param>
        /// <exception cref="System.ArgumentNullException">if the message supplied is empty.</exception>
        public static void Info(LogLevel level, string message)
        {
            InternalInfo(level, message);
        }

        /// <summary>
        /// Logs the message as a Information log type.
        /// </summary>
        /// <param name="message">The message to process.</param>
        /// <param name="args">Arguments to format the message with - message params not implemented.</param>
        /// <exception cref="System.ArgumentNullException">if the message supplied is empty.</exception>
        // ReSharper disable once UnusedParameter.Global
        public static void Info(string message, params string[] args)
        {
            InternalInfo(LogLevel.Minimal, message);
        }

        /// <summary>
        /// Logs the message as a Warning log type.
        /// Default log level will be set to Minimal.
        /// </summary>
        /// <param name="message">The message to process.</param>
        /// <exception cref="System.ArgumentNullException">if the message supplied is empty.</exception>
        public static void Warning(string message)
        {
            InternalWarning(LogLevel.Minimal, message);
        }

        public static void Warning(LogLevel level, string message)
        {
            InternalWarning(level, message);
        }

        /// <summary>
        /// Logs the message as a Error log type.
        /// Default log level will be set to Minimal.
        /// </summary>
        /// <param name="message">The message to process.</param>
        /// <exception cref="System.ArgumentNullException">if the message supplied is empty.</exception>
        public static void Error(string message)
        {
            InternalError(LogLevel.Minimal, message);
        }

        public static void Error(LogLevel level, string message)
        {
            InternalError(level, message);
        }

        /// <summary>
        /// Logs all the exception detail as an Error log type.
        /// </summary>
        /// <param name="exception">The exception string to consume.</param>
        public static void Exception(string exception)
        {
            // Wraps the text in a new Exception so both overloads share one path. That exception
            // has no stack trace.
            Exception(new Exception(exception));
        }

        /// <summary>
        /// Logs all the exception detail as an Error log type.
        /// </summary>
        /// <param name="exception">The Exception to consume. Nothing is logged if it is null.</param>
        public static void Exception(Exception exception)
        {
            if (exception == null)
            {
                return;
            }

            try
            {
                Logger.Exception(exception);
            }
            catch (Exception)
            {
                // The fallback entry keeps only Source and Message, not the stack trace.
                EventLogger.ErrorEventLogEntry(LogFailureMessage.FormatWith("{0} Exception.".FormatWith(exception.Source), exception.Message));
            }
        }

        public static IEnumerable<ILogEntry> GetLogs()
        {
            try
            {
                // On any failure this returns an empty list rather than null, so callers can
                // enumerate without a check.
                return Logger.GetLogs();
            }
            catch (Exception)
            {
                EventLogger.ErrorEventLogEntry("unable to read the log files");
                return new List<ILogEntry>();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Performs the logging.
        /// </summary>
        /// <param name="level">The log level.</param>
        /// <param name="message">The message supplied.</param>
        private static void InternalTrace(LogLevel level, string message)
        {
            // The check sits outside the try, so an empty message throws to the caller instead of
            // reaching the event log.
            Check.Argument.IsNotEmpty(message, nameof(message));

            try
            {
                // The severity check is inside the try, so a null Logger also falls back here.
                if (Logger.CheckLogLevelSeverity(level))
                {
                    Logger.Trace(message);
                }
            }
            catch (Exception)
            {
                EventLogger.ErrorEventLogEntry(LogFailureMessage.FormatWith("Trace", message));
            }
        }

        /// <summary>
        /// Performs the logging.
        /// </summary>
        /// <param name="level">The log level.</param>
        /// <param name="message">The message supplied.</param>
        private static void InternalInfo(LogLevel level, string message)
        {
            Check.Argument.IsNotEmpty(message, nameof(message));

            try
            {
                if (Logger.CheckLogLevelSeverity(level))
                {
                    Logger.Info(message);
                }
            }
            catch (Exception)
            {
                EventLogger.ErrorEventLogEntry(LogFailureMessage.FormatWith("Info", message));
            }
        }

        /// <summary>
        /// Performs the warning.
        /// </summary>
        /// <param name="level">The level.</param>
        /// <param name="message">The message supplied.</param>
        private static void InternalWarning(LogLevel level, string message)
        {
            Check.Argument.IsNotEmpty(message, nameof(message));

            try
            {
                if (Logger.CheckLogLevelSeverity(level))
                {
                    Logger.Warning(message);
                }
            }
            catch (Exception)
            {
                EventLogger.ErrorEventLogEntry(LogFailureMessage.FormatWith("Warning", message));
            }
        }

        /// <summary>
        /// Performs the logging.
        /// </summary>
        /// <param name="level">The level.</param>
        /// <param name="message">The message supplied.</param>
        private static void InternalError(LogLevel level, string message)
        {
            Check.Argument.IsNotEmpty(message, nameof(message));

            try
            {
                if (Logger.CheckLogLevelSeverity(level))
                {
                    Logger.Error(message);
                }
            }
            catch (Exception)
            {
                EventLogger.ErrorEventLogEntry(LogFailureMessage.FormatWith("Error", message));
            }
        }

        #endregion
    }
}
