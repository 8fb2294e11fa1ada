using System.Collections.Generic;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface IComplianceRequestDao : IBaseDataAccessObject<IComplianceRequestDto>
    {
        /// <summary>
        /// Selects a ComplianceRequest.
        /// </summary>
        /// <param name="sourceTableId">
        /// The source table Id.
        /// </param>
        /// <param name="sourceRecordId">
        /// The source record Id.
        /// </param>
        /// <param name="targetTableId">
        /// The target table Id.
        /// </param>
        /// <param name="targetRecordId">
        /// The target record Id.
        /// </param>
        /// <param name="requestedUserId">
        /// The requested user Id.
        /// </param>
        /// <param name="isIncomplete">
        /// Is incomplete.
        /// </param>
        /// <param name="includeRecordName">
        /// include record name on source table.
        /// </param>
        /// <returns>
        /// The <see cref="ICollection{IComplianceRequestSelectDto}"/>.
        /// </returns>
        ICollection<IComplianceRequestSelectDto> Select(int? sourceTableId = null, int? sourceRecordId = null, int? targetTableId = null, int? targetRecordId = null, int? requestedUserId = null, bool isIncomplete = false, bool includeRecordName = true);
    }
}
