using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects
{
    public interface IJobAgencyCompanyLinkDao : IBaseDataAccessObject<IJobAgencyCompanyLinkDto>
    {
            /// <summary>
        /// Reads one link by id from the same procedure that Select uses, sending only Id.
        /// </summary>
        IJobAgencyCompanyLinkSelectDto SelectFirst(int id);
        /// <summary>
        /// Either filter may be null and is passed through unchanged. Whether a null means "any" is
        /// up to ip_JobAgencyCompanyLinkSelect.
        /// </summary>
        ICollection<IJobAgencyCompanyLinkSelectDto> Select(int? jobId, int? companyId);
}
}
