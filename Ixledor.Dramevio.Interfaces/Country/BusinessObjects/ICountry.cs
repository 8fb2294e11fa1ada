using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Country.BusinessObjects
{
    public interface ICountry : ICommonBusinessObject
    {
        /// <summary>
        /// The country's two-letter ISO 3166 code, such as "GB".
        /// </summary>
        string IsoAlpha2 { get; }
    }
}
