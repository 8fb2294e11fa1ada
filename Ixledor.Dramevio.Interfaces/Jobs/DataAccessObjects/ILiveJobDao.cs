using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects
{
    public interface ILiveJobDao : IDataAccessObject
    {
            /// <summary>
        /// Every filter is passed straight to the procedure; nullable arguments go through as null,
        /// and how null, empty lists and the option bytes narrow the result is decided by the
        /// procedure.
        /// </summary>
        ICollection<ILiveJobSelectDto> Select(string userIdList, int userSelectionOption, int? companyId, int? companyContactId, bool isContract, bool isPermanent, bool isTemporary, DateTime? createdFromDate, DateTime? createdToDate, int? agencyCompanyId, string jobFunctionListItemIdList, byte jobFunctionListItemOption, string businessTypeListItemIdList, byte? businessTypeListItemOption, string reference, bool? justHotJobs, int startRow, int endRow, string jobTitle, int sortColumn, byte sortOrder, bool includeStats, int currencyId, decimal? probability, string jobStatusListItemIdList, byte? jobStatusListItemOption, bool isDeadlinePassed, bool includeCreatedByUser, bool includeObtainedByUser, bool includeOwnerByUser);
        /// <summary>
        /// Only the first activity row for the job is used.
        /// </summary>
        ILiveJobActivity SelectActivity(int jobId);
}
}
