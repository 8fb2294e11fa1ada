using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects
{
    public interface ICompanyDepartmentSelectDto : ICommonDataTransferObject
    {
            int CompanyId { get; set; }
        string Name { get; set; }
        int? CostCentreId { get; set; }
        int? InvoiceCompanyContactId { get; set; }
        int? TypeListItemId { get; set; }
        int? TypeListItemColour { get; set; }
        int? CompanyContactId { get; set; }
        string InvoiceCompanyContactTitle { get; set; }
        string InvoiceCompanyContactFirstName { get; set; }
        string InvoiceCompanyContactMiddleName { get; set; }
        string InvoiceCompanyContactLastName { get; set; }
        string CompanyContactTitle { get; set; }
        string CompanyContactFirstName { get; set; }
        string CompanyContactMiddleName { get; set; }
        string CompanyContactLastName { get; set; }
        string InvoiceAddress { get; set; }
        string InvoicePostCode { get; set; }
        string InvoiceLocation { get; set; }
        /// <summary>
        /// Not nullable, unlike the invoice address id it relates to, so a department with no
        /// invoice address still carries a value here.
        /// </summary>
        int InvoiceGeoLocationId { get; set; }
        string Notes { get; set; }
        string DefaultTelephone { get; set; }
        string DefaultEmail { get; set; }
        string CostCentreName { get; set; }
        int? DefaultTelephoneCommunicationId { get; set; }
        int? DefaultEmailCommunicationId { get; set; }
        int ContactCount { get; set; }
        int? ParentCompanyDepartmentId { get; set; }
}
}
