namespace Ixledor.Dramevio.Interfaces.Country.BusinessObjects
{
    public interface ICountry
    {
    }
}
