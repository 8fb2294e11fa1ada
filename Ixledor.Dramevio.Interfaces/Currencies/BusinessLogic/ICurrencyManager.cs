using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Currencies.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Currencies.BusinessLogic
{
    public interface ICurrencyManager : IBaseBusinessObjectManager<ICurrency>
    {
        int Count { get; }

        ICurrency FirstItem { get; }

        /// <summary>
        /// The system's default currency, or null when none is set.
        /// </summary>
        ICurrency DefaultCurrency { get; }

        /// <summary>
        /// The currency that exchange rates are relative to.
        /// </summary>
        ICurrency MasterCurrency { get; }

        ICurrency ItemByCode(string code);
    }
}
