using System.Collections.Generic;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects
{
    public interface IRetainedJobFeeDao : IBaseDataAccessObject<IRetainedJobFeeDto>
    {
            /// <summary>
        /// Returns the single fee row with this Id, through the same select procedure that
        /// Select(int jobId) uses, filtered on Id instead of JobId.
        /// </summary>
        IRetainedJobFeeSelectDto SelectFirst(int id);
        ICollection<IRetainedJobFeeSelectDto> Select(int jobId);
}
}
