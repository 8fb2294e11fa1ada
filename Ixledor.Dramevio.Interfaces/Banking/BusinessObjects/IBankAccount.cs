namespace Ixledor.Dramevio.Interfaces.Banking.BusinessObjects
{
    public interface IBankAccount
    {
    }
}
