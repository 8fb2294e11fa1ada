using System.Collections.Generic;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface IRecordLinkDao : IBaseDataAccessObject<IRecordLinkDto>
    {
            /// <summary>
        /// Uses the same procedure as the filtered Select, sending only Id.
        /// </summary>
        IRecordLinkSelectDto SelectFirst(int id);
        /// <summary>
        /// Shares the delete procedure with Delete but passes just one id list, as a single string,
        /// instead of the key and record ends.
        /// </summary>
        bool DeleteByRecordIdList(string recordIdList);
        /// <summary>
        /// Sends one target record with a list of job ids in a single string, so many links are
        /// written in one call; the creating user is recorded for them.
        /// </summary>
        bool BulkUpdate(int targetRecordId, int targetTableId, int linkedTableId, string jobIdList, byte recordType, int createdUserId);
        /// <summary>
        /// Each filter is nullable and is passed as given, so a null value reaches the procedure as
        /// a parameter without a value.
        /// </summary>
        ICollection<IRecordLinkSelectDto> Select(byte? recordType, int? targetTableId, int? targetRecordId);
}
}
