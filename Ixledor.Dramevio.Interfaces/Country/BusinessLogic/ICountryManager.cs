using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Country.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Country.BusinessLogic
{
    public interface ICountryManager : IBaseBusinessObjectManager<ICountry>
    {
        ICountry ItemById(int? id);
    }
}
