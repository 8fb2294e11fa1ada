/*
 * Bundles contact, email address, communication and marketing preference data as strings, with a
 * nullable last marketed date and a company warning note.
 */
using System;
using Ixledor.Dramevio.Interfaces.Common;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class ContactCvMarketingDataSelectDto : IContactCvMarketingDataSelectDto
    {
        public string ContactData { get; set; }

        public string EmailAddressData { get; set; }

        public string CommunicationData { get; set; }

        public DateTime? LastMarketedDate { get; set; }

        public string MarketingPreferenceData { get; set; }
        public string CompanyWarningQuickNote { get; set; }
    }
}
