namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface ITermSearchParameters
    {
        ISearchDateRange AgreedDateRange { get; set; }
        ISearchListOption TermsStatusList { get; set; }
        ISearchListOption NegotiatedByUserList { get; set; }
    }
}
