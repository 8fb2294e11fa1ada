using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects
{
    public interface ICompanyContactPromotionHistorySelectDto : ICommonDataTransferObject
    {
            int CompanyContactId { get; set; }
        DateTime? StartDate { get; set; }
        DateTime EndDate { get; set; }
        string JobTitle { get; set; }
        int? CompanyDepartmentId { get; set; }
        int? AddressId { get; set; }
        string FirstName { get; set; }
        string LastName { get; set; }
        int PersonId { get; set; }
        string DepartmentName { get; set; }
        string Address { get; set; }
        string PostCode { get; set; }
}
}
