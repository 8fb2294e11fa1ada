using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Companies.DataAccessObjects
{
    public interface ICompanyContactPromotionHistoryDao : IBaseDataAccessObject<ICompanyContactPromotionHistoryDto>
    {
        /// <summary>
        /// Returns the single row for this Id, using the same select procedure as Select but keyed
        /// by Id rather than by contact.
        /// </summary>
        ICompanyContactPromotionHistorySelectDto SelectFirst(int id);
        /// <summary>
        /// Returns every history row for one contact, via the same procedure as SelectFirst but
        /// passing CompanyContactId instead of Id.
        /// </summary>
        ICollection<ICompanyContactPromotionHistorySelectDto> Select(int companyContactId);
    }
}
