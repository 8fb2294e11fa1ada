using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface IRecordRetentionPolicyDao : IBaseDataAccessObject<IRecordRetentionPolicyDto>
    {
            /// <summary>
        /// Parameter order here is tableId then recordId, the reverse of
        /// RecordRecurrenceDao.Select, so take care with positional arguments at call sites.
        /// </summary>
        ICollection<IRecordRetentionPolicySelectDto> Select(int tableId, int recordId);
        /// <summary>
        /// Loads one policy by key using the shared select procedure, which therefore has to work
        /// when only Id is given.
        /// </summary>
        IRecordRetentionPolicySelectDto SelectFirst(int id);
}
}
