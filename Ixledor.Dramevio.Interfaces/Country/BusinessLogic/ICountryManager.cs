namespace Ixledor.Dramevio.Interfaces.Country.BusinessLogic
{
    public interface ICountryManager
    {
    }
}
