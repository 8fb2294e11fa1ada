namespace Ixledor.Dramevio.Interfaces.Sms.BusinessLogic
{
    public interface ISmsMessageSuperManager
    {
    }
}
