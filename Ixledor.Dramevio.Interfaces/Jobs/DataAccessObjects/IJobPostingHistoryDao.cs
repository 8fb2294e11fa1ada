using System.Collections.Generic;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects
{
    public interface IJobPostingHistoryDao : IBaseDataAccessObject<IJobPostingHistoryDto>
    {
        ICollection<IJobPostingHistorySelectDto> Select(int? id, int? jobId, int? postingProvider);
    }
}
