using System;

namespace Ixledor.Common.Lib.Infrastructure.Logging
{
    public interface ILogEntry
    {
        /// <summary>
        /// Gets or sets the created date time.
        /// </summary>
        DateTime CreatedDateTime { get; set; }

        /// <summary>
        /// Gets the log level severity.
        /// </summary>
        /// <value>
        /// The log level severity.
        /// </value>
        LogLevelSeverity LogLevelSeverity { get; }

        /// <summary>
        /// Gets or sets the name of the machine.
        /// </summary>
        /// <value>
        /// The name of the machine.
        /// </value>
        string MachineName { get; set; }

        /// <summary>
        /// Gets or sets the identity.
        /// </summary>
        /// <value> The identity. </value>
        string Identity { get; set; }

        /// <summary>
        /// Gets or sets the name of the process.
        /// </summary>
        /// <value> The name of the process. </value>
        string ProcessName { get; set; }

        /// <summary>
        /// Gets or sets the application version.
        /// </summary>
        /// <value> The application version. </value>
        string AssemblyVersion { get; set; }

        /// <summary>
        /// Gets or sets the environment.
        /// </summary>
        /// <value> The environment. </value>
        string Environment { get; set; }

        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <value>The message.</value>
        string Message { get; set; }
    }
}
