namespace Ixledor.Dramevio.Interfaces.Currencies.BusinessLogic
{
    public interface ICurrencyExchangeRateHistoryManager
    {
    }
}
