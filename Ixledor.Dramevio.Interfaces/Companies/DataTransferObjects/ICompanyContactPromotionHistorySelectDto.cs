using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects
{
    public interface ICompanyContactPromotionHistorySelectDto : ICompanyContactPromotionHistoryDto
    {
        string FirstName { get; set; }
        string LastName { get; set; }
        int PersonId { get; set; }
        string DepartmentName { get; set; }
        string Address { get; set; }
        string PostCode { get; set; }
    }
}
