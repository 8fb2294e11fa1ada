using System;

namespace Ixledor.Dramevio.Interfaces.Common
{
    public interface IContactCvMarketingDataSelectDto
    {
            string ContactData { get; set; }
        string CommunicationData { get; set; }
        string EmailAddressData { get; set; }
        DateTime? LastMarketedDate { get; set; }
        string MarketingPreferenceData { get; set; }
        string CompanyWarningQuickNote { get; set; }
}
}
