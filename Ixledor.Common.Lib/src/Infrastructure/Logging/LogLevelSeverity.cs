/*
 * Severities ascending from Undefined (0) to Fatal (6), with CriticalError equal to Fatal.
 */
namespace Ixledor.Common.Lib.Infrastructure.Logging
{
    public enum LogLevelSeverity
    {
        Undefined,
        Trace,
        Debug,
        Info,
        Warning,
        Error,
        Fatal,
        CriticalError = Fatal
    }
}
