namespace Ixledor.Dramevio.Interfaces.Notifications.BusinessObjects
{
    public interface INotification
    {
    }
}
