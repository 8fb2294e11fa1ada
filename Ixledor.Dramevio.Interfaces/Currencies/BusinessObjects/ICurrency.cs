namespace Ixledor.Dramevio.Interfaces.Currencies.BusinessObjects
{
    public interface ICurrency
    {
    }
}
