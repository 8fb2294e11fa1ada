namespace Ixledor.Dramevio.Interfaces.Notifications.BusinessLogic
{
    public interface INotificationSuperManager
    {
    }
}
