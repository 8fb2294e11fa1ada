namespace Ixledor.Common.Lib.Infrastructure.Mediator
{
    public enum FeatureNotificationMessageType
    {
        Notification,
        ItrisNotification,
        NewMail,
        Appointment,
        Agenda,
        CommunityPost
    }
}
