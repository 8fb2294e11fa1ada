namespace Ixledor.Dramevio.Interfaces.UserFields.BusinessLogic
{
    public interface IUserFieldSuperManager
    {
        IUserFieldManager UserFieldManager { get; }
    }
}
