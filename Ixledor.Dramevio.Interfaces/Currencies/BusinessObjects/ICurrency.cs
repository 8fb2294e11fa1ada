using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Currencies.BusinessObjects
{
    public interface ICurrency : ICommonBusinessObject
    {
        string Code { get; }

        string DisplaySymbol { get; }

        string DisplayName { get; }

        int DecimalPlaces { get; set; }
    }
}
