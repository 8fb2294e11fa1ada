/*
 * Feature notification kinds, numbered from zero in the order declared below.
 */
namespace Ixledor.Common.Lib.Infrastructure.Mediator
{
    public enum FeatureNotificationMessageType
    {
        Notification,
        DramevioNotification,
        NewMail,
        Appointment,
        Agenda,
        CommunityPost
    }
}
