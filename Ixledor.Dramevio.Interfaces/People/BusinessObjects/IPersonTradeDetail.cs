namespace Ixledor.Dramevio.Interfaces.People.BusinessObjects
{
    public interface IPersonTradeDetail
    {
    }
}
