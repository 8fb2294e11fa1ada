using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Country.BusinessObjects
{
    public interface ICountry : ICommonBusinessObject
    {
        string IsoAlpha2 { get; }
    }
}
