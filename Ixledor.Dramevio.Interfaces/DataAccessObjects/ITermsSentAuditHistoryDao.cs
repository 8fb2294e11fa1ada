using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.DataAccessObjects
{
    public interface ITermsSentAuditHistoryDao : IBaseDataAccessObject<ITermsSentAuditHistoryDto>
    {
            ITermsSentAuditHistorySelectDto SelectFirst(int id);
        ICollection<ITermsSentAuditHistorySelectDto> Select(int sourceTableId, int sourceRecordId);
}
}
