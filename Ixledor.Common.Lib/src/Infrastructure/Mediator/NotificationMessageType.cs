/*
 * Notification message kinds, implicitly numbered zero through three as declared.
 */
namespace Ixledor.Common.Lib.Infrastructure.Mediator
{
    public enum NotificationMessageType
    {
        Warning,
        Information,
        Error,
        Line3
    }
}
