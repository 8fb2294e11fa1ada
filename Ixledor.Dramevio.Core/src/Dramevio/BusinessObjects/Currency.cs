using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Currencies.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// A currency the system works in.
    /// </summary>
    public class Currency : CommonBusinessObject, ICurrency
    {
        public string Code { get; set; }

        public string DisplaySymbol { get; set; }

        public string DisplayName { get; set; }

        public int DecimalPlaces { get; set; }

        public bool IsDefault { get; set; }

        public bool IsMaster { get; set; }
    }
}
