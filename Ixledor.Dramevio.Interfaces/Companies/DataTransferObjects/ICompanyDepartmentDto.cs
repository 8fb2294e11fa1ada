using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects
{
    public interface ICompanyDepartmentDto : ICommonDataTransferObject
    {
        int CompanyId { get; set; }
        string Name { get; set; }
        int? CostCentreId { get; set; }
        int? InvoiceCompanyContactId { get; set; }
        int? TypeListItemId { get; set; }
        int? CompanyContactId { get; set; }
        string Notes { get; set; }
        int? InvoiceCompanyAddressId { get; set; }
        int? ParentCompanyDepartmentId { get; set; }
    }
}
