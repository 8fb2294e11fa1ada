using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects
{
    public interface ICompanyDto : ICommonDataTransferObject
    {
        string Name { get; set; }
        int? ParentCompanyId { get; set; }
        int? StatusListItemId { get; set; }
        int? AccessUserGroupId { get; set; }
        string GeneralNotes { get; set; }
        bool IsAgency { get; set; }
        bool NoCompanyMarketing { get; set; }
        bool IsUmbrella { get; set; }
        bool IsSupplier { get; set; }
        /// <summary>
        /// These flags are independent, so one company may be a customer, agency, supplier and more
        /// at once.
        /// </summary>
        bool IsCustomer { get; set; }
        string RegistrationNumber { get; set; }
        bool IsVatRegistered { get; set; }
        string VatRegistrationNumber { get; set; }
        byte? CreditCheckCompliantLevel { get; set; }
        bool IsExclusive { get; set; }
        byte PoNumberOption { get; set; }
        bool IsCis { get; set; }
        string UniqueTaxReference { get; set; }
        bool IsCompetitor { get; set; }
        int? ReferenceMonths { get; set; }
        int? ReferenceNumber { get; set; }
        string KnownAs { get; set; }
        int? CompanySizeListItemId { get; set; }
        string CultureNotes { get; set; }
        byte BusinessType { get; set; }
        byte BusinessSector { get; set; }
        int? IndustryListItemId { get; set; }
        int? BusinessTypeListItemId { get; set; }
        int? MaximumNumberOfCvsToSend { get; set; }
        string Profile { get; set; }
        string ProfileHtml { get; set; }
        int? CurrencyId { get; set; }
        byte DefaultJobWorkType { get; set; }
        string ShortComment { get; set; }
        byte ShortCommentType { get; set; }
        DateTime? ArchivedDate { get; set; }
        /// <summary>
        /// Each marketing channel has its own byte option, so changing one leaves the others as
        /// they are.
        /// </summary>
        byte CvMarketingOption { get; set; }
        byte SmsMarketingOption { get; set; }
        byte EmailMarketingOption { get; set; }
        byte LetterMarketingOption { get; set; }
    }
}
