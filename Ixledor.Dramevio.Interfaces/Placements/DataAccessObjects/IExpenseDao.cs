using System.Collections.Generic;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Placements.DataAccessObjects
{
    public interface IExpenseDao : IBaseDataAccessObject<IExpenseDto>
    {
            /// <summary>
        /// Looks up a single expense by Id through the same procedure that Select uses with filter
        /// parameters.
        /// </summary>
        IExpenseSelectDto SelectFirst(int id);
        /// <summary>
        /// Uses the same delete procedure as Delete but sends PlacementId instead of Id, so the
        /// procedure's choice of rows depends on which parameter it receives.
        /// </summary>
        bool DeleteByPlacementId(int placementId);
        /// <summary>
        /// idList is one string holding several expense ids and is passed unchanged; its format is
        /// whatever the procedure parses.
        /// </summary>
        bool BulkUpdateInvoicedDate(string idList, DateTime? invoicedDateTime, int modifiedUserId);
        /// <summary>
        /// Defaults to false, unlike the contract period flag; set it before Insert or Update when
        /// the placement value should change.
        /// </summary>
        bool IsPlacementValueUpdated { get; set; }

        /// <summary>
        /// Each nullable id is sent as given, so a null leaves that filter for the procedure to
        /// interpret.
        /// </summary>
        ICollection<IExpenseSelectDto> Select(int? placementId, int? companyId, int? personId, bool isUninvoiced, bool isUnpaid);
}
}
