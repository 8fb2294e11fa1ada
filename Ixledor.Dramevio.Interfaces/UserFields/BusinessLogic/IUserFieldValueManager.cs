namespace Ixledor.Dramevio.Interfaces.UserFields.BusinessLogic
{
    public interface IUserFieldValueManager
    {
    }
}
