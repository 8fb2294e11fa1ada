using Ixledor.Common.Interfaces.BusinessObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Companies.BusinessObjects
{
    public interface ICompanyContactPromotionHistory : ICommonBusinessObject
    {
        int CompanyContactId { get; set; }
        DateTime? StartDate { get; set; }
        DateTime EndDate { get; set; }
        string JobTitle { get; set; }
        int? CompanyDepartmentId { get; set; }
        int? AddressId { get; set; }
    }
}
