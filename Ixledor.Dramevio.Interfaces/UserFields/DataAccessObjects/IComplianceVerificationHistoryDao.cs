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
}
}
