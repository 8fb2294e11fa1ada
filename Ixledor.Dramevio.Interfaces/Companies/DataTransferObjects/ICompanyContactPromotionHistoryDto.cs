using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects
{
    public interface ICompanyContactPromotionHistoryDto : ICommonDataTransferObject
    {
        int CompanyContactId { get; set; }
        DateTime? StartDate { get; set; }
        DateTime EndDate { get; set; }
        string JobTitle { get; set; }
        int? CompanyDepartmentId { get; set; }
        int? AddressId { get; set; }
    }
}
