/*
 * Mediator message pairing a DebugCommand with an arbitrary data payload.
 */
namespace Ixledor.Common.Lib.Infrastructure.Mediator
{
    public class DebugMediatorMessage : BaseMediatorMessage
    {
        public object Data { get; set; }
        public DebugCommand Command { get; set; }
    }
}
