using System.Collections.Generic;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.UserFields.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.UserFields.DataAccessObjects
{
    public interface IComplianceVerificationHistoryDao : IBaseDataAccessObject<IComplianceVerificationHistoryDto>
    {
        /// <summary>
        /// Gets the first complianceVerificationHistory by specific id.
        /// </summary>
        /// <param name="id">
        /// The id.
        /// </param>
        /// <returns>
        /// Returns the with the specified selected dto
        /// </returns>
        IComplianceVerificationHistorySelectDto SelectFirst(int id);
        /// <summary>
        /// Gets the list of complianceVerificationhistories by the specificed user field value.
        /// </summary>
        /// <param name="userFieldValueId">
        /// The userFieldValue id.
        /// </param>
        /// <returns>
        /// Returns a list of complianceVerificationHistories
        /// </returns>
        ICollection<IComplianceVerificationHistorySelectDto> Select(int userFieldValueId);
    }
}
