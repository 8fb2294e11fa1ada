using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects
{
    public interface ICompanyDepartmentSelectDto : ICompanyDepartmentDto
    {
        int? TypeListItemColour { get; set; }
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
        string DefaultTelephone { get; set; }
        string DefaultEmail { get; set; }
        string CostCentreName { get; set; }
        int? DefaultTelephoneCommunicationId { get; set; }
        int? DefaultEmailCommunicationId { get; set; }
        int ContactCount { get; set; }
    }
}
