namespace Ixledor.Dramevio.Interfaces.NamedPipes.BusinessObjects
{
    public delegate void NewEmailDelegate(INewEmailIpcNotification newEmailIpcNotification);
}
