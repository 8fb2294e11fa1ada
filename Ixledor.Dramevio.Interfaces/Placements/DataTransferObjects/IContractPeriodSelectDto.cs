using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects
{
    public interface IContractPeriodSelectDto : ICommonDataTransferObject, IContractPeriodDto
    {
        string ReasonName { get; set; }
        int CompanyId { get; set; }
        string CompanyName { get; set; }
        int JobId { get; set; }
        string JobTitle { get; set; }
        int PersonId { get; set; }
        string PersonTitle { get; set; }
        string PersonFirstName { get; set; }
        string PersonMiddleName { get; set; }
        string PersonLastName { get; set; }
        int FilledByUserId { get; set; }
        string FilledByUserFirstName { get; set; }
        string FilledByUserLastName { get; set; }
        int ActivityCount { get; set; }
        DateTime PlacementStartDate { get; set; }
        DateTime? PlacementEndDate { get; set; }
        int? CompanyContactId { get; set; }
        string CompanyContactTitle { get; set; }
        string CompanyContactFirstName { get; set; }
        string CompanyContactMiddleName { get; set; }
        string CompanyContactLastName { get; set; }
        int? WorkingForCompanyContactId { get; set; }
        string WorkingForCompanyContactTitle { get; set; }
        string WorkingForCompanyContactFirstName { get; set; }
        string WorkingForCompanyContactMiddleName { get; set; }
        string WorkingForCompanyContactLastName { get; set; }
        int? InvoiceCompanyContactId { get; set; }
        string InvoiceCompanyContactTitle { get; set; }
        string InvoiceCompanyContactFirstName { get; set; }
        string InvoiceCompanyContactMiddleName { get; set; }
        string InvoiceCompanyContactLastName { get; set; }
        /// <summary>
        /// Serialised activity rows held in one string, alongside the count in ActivityCount.
        /// </summary>
        string ContractPeriodActivityData { get; set; }
}
}
