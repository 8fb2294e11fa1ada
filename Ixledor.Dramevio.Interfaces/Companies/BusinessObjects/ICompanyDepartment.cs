using Ixledor.Common.Interfaces.BusinessObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Companies.BusinessObjects
{
    public interface ICompanyDepartment : ICommonBusinessObject
    {
        string Name { get; set; }
        int CompanyId { get; set; }
        int? CostCentreId { get; set; }
        int? InvoiceCompanyContactId { get; set; }
        int? TypeListItemId { get; set; }
        int? CompanyContactId { get; set; }
        string Notes { get; set; }
        int? ParentCompanyDepartmentId { get; set; }
        int InvoiceCompanyAddressId { get; set; }
    }
}
