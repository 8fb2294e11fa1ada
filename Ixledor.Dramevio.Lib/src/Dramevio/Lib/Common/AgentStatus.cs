/*
 * Agent states start at 1, so a default zero value matches neither member.
 */
namespace Ixledor.Dramevio.Lib.Common
{
    public enum AgentStatus
    {
        Running = 1,
        NotRunning = 2
    }
}
