/*
 * Carries one log record through the ILogEntry contract: when it was created, its severity, the
 * machine, identity, process, assembly version and environment it came from, and the message text.
 */
using System;
using Ixledor.Common.Lib.Infrastructure.Logging;

namespace Ixledor.Common.Api.BusinessObjects.IxledorApi.BusinessObjects
{
    public class ErrorLogEntry : ILogEntry
    {
        public DateTime CreatedDateTime { get; set; }

        public LogLevelSeverity LogLevelSeverity { get; set; }

        public string MachineName { get; set; }

        public string Identity { get; set; }

        public string ProcessName { get; set; }

        public string AssemblyVersion { get; set; }

        public string Environment { get; set; }

        public string Message { get; set; }
    }
}
