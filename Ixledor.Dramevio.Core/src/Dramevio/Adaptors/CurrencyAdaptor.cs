using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Currencies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Currencies.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    public class CurrencyAdaptor : BaseAdaptor<ICurrency, ICurrencySelectDto>
    {
        public override ICurrency CreateBusinessObject(ICurrencySelectDto item)
        {
            return new Currency
            {
                Code = item.Code,
                DisplaySymbol = item.DisplaySymbol,
                DisplayName = item.DisplayName,
                DecimalPlaces = item.DecimalPlaces,
                IsDefault = item.IsDefault,
                IsMaster = item.IsMaster
            };
        }
    }
}
