using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Currencies.DataTransferObjects
{
    public interface ICurrencySelectDto : ICommonDataTransferObject
    {
        string Code { get; set; }

        string DisplaySymbol { get; set; }

        string DisplayName { get; set; }

        int DecimalPlaces { get; set; }

        bool IsDefault { get; set; }

        bool IsMaster { get; set; }
    }
}
