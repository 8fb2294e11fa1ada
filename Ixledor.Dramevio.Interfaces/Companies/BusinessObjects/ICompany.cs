using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Lib.Common;
using System.Collections.Generic;
using System;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Companies;
using Ixledor.Dramevio.Lib.Compliance;
using Ixledor.Dramevio.Lib.Jobs;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Companies.BusinessObjects
{
    public interface ICompany : IBaseMainRecord
    {
            string Name { get; set; }
        WorkType DefaultJobWorkType { get; set; }
        string TermsStatusName { get; set; }
        BusinessTermsStatus? TermsStatus { get; set; }
        DateTime? TermsProposedDateTime { get; set; }
        DateTime? TermsAgreedDateTime { get; set; }
        string TermsNotes { get; set; }
        int TermsCurrencyId { get; set; }
        List<IPlacementFee> PlacementFees { get; set; }
        /// <summary>
        /// True when at least one of the five type flags is set; the flags are independent, so a
        /// company can be several types at once.
        /// </summary>
        bool IsTypeSelected { get; }
        int? ParentCompanyId { get; set; }
        string GeneralNotes { get; set; }
        bool IsAgency { get; set; }
        bool NoCompanyMarketing { get; set; }
        bool IsUmbrella { get; set; }
        bool IsSupplier { get; set; }
        bool IsCustomer { get; set; }
        string RegistrationNumber { get; set; }
        bool IsVatRegistered { get; set; }
        string VatRegistrationNumber { get; set; }
        CompliantLevel? CreditCheckCompliantLevel { get; set; }
        bool IsExclusive { get; set; }
        CompanyPoNumberOption PoNumberOption { get; set; }
        bool IsCis { get; set; }
        string UniqueTaxReference { get; set; }
        bool IsCompetitor { get; set; }
        int? ReferenceMonths { get; set; }
        int? ReferenceNumber { get; set; }
        string KnownAs { get; set; }
        int? CompanySizeListItemId { get; set; }
        string CultureNotes { get; set; }
        BusinessType BusinessType { get; set; }
        BusinessSector BusinessSector { get; set; }
        int? IndustryListItemId { get; set; }
        int? BusinessTypeListItemId { get; set; }
        int? MaximumNumberOfCvsToSend { get; set; }
        string ProfileHtml { get; set; }
        int? CurrencyId { get; set; }
        string ShortComment { get; set; }
        ShortCommentType ShortCommentType { get; set; }
        DateTime? ArchivedDate { get; set; }
        MarketingOption CvMarketingOption { get; set; }
        MarketingOption SmsMarketingOption { get; set; }
        MarketingOption EmailMarketingOption { get; set; }
        MarketingOption LetterMarketingOption { get; set; }
        string DefaultUrl { get; set; }
        bool HasTerms { get; }
        bool IsKeyAccount { get; set; }
        string ParentCompanyName { get; set; }
        string CompanySizeName { get; set; }
        string IndustryName { get; set; }
        List<IMarketingPreference> MarketingPreferences { get; set; }
        string DefaultTelephone { get; set; }
        string BusinessTypeName { get; set; }
}
}
