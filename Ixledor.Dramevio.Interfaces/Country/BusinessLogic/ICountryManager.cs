using Ixledor.Dramevio.Interfaces.Country.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Country.BusinessLogic
{
    public interface ICountryManager
    {
        ICountry ItemById(int? id);
    }
}
