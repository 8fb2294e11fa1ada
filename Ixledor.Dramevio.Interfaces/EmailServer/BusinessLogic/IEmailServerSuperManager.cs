namespace Ixledor.Dramevio.Interfaces.EmailServer.BusinessLogic
{
    public interface IEmailServerSuperManager
    {
    }
}
