namespace Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects
{
    public interface IUserFieldRecordValue
    {
    }
}
