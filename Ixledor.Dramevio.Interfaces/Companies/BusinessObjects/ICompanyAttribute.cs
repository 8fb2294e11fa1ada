using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Companies;
using System;

namespace Ixledor.Dramevio.Interfaces.Companies.BusinessObjects
{
    public interface ICompanyAttribute : ICommonBusinessObject
    {
        int CompanyId { get; set; }
        string Name { get; set; }
        string Description { get; set; }
        int? TypeListItemId { get; set; }
        string StartText { get; set; }
        DateTime? StartDate { get; set; }
        DateTime? EndDate { get; set; }
        CompanyAttributeAwrType AwrType { get; set; }
    }
}
