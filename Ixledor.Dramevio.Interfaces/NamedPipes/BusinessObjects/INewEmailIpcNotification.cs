namespace Ixledor.Dramevio.Interfaces.NamedPipes.BusinessObjects
{
    public interface INewEmailIpcNotification
    {
    }
}
