using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Companies.DataAccessObjects
{
    public interface IAgencyTierDetailDao : IBaseDataAccessObject<IAgencyTierDetailDto>
    {
        /// <summary>
        /// Returns the single tier detail with this id, using the same select procedure as Select
        /// but filtering by Id instead of CompanyId.
        /// </summary>
        IAgencyTierDetailSelectDto SelectFirst(int id);
        /// <summary>
        /// Returns every tier detail for one company; an unknown company id gives whatever the
        /// procedure returns for no rows.
        /// </summary>
        ICollection<IAgencyTierDetailSelectDto> Select(int companyId);
        /// <summary>
        /// Searches tier details across companies; the nullable ids are passed through as they are,
        /// so a null reaches the procedure as a null parameter rather than being dropped.
        /// </summary>
        ICollection<IAgencyTierDetailSelectDto> SelectCompany(string companyName, int? categoryListItemId, int? tierJobFunction, int? companyJobFunction, int? tierLevel, bool isCurrent);
    }
}
