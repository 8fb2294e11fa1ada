using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Currencies.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <summary>
    /// A currency row: its code, symbol, name and decimal places, and whether it is the system's
    /// default currency or the master currency that exchange rates are relative to.
    /// </summary>
    public class CurrencySelectDto : CommonDataTransferObject, ICurrencySelectDto
    {
        public string Code { get; set; }

        public string DisplaySymbol { get; set; }

        public string DisplayName { get; set; }

        public int DecimalPlaces { get; set; }

        public bool IsDefault { get; set; }

        public bool IsMaster { get; set; }
    }
}
