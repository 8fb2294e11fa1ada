namespace Ixledor.Dramevio.Interfaces.Currencies.BusinessLogic
{
    public interface ICurrencyExchangeRateHistoryManager
    {
        /// <summary>
        /// The rate of the currency relative to the master currency.
        /// </summary>
        decimal GetExchangeRate(int currencyId);
    }
}
