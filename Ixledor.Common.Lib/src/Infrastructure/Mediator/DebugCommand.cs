/*
 * Close, reopen and dock commands numbered 0 to 8, with None as the zero default.
 */
namespace Ixledor.Common.Lib.Infrastructure.Mediator
{
    public enum DebugCommand
    {
        None = 0,
        Close,
        KeepClosed,
        ReOpen,
        DockRight,
        DockBottom,
        DocTop,
        DockLeft,
        ResetDock
    }
}
