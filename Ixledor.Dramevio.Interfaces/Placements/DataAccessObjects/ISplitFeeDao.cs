using System;
using System.Collections.Generic;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Placements.DataAccessObjects
{
    public interface ISplitFeeDao : IBaseDataAccessObject<ISplitFeeDto>
    {
        /// <summary>
        /// All filters are optional and are always sent, including nulls. SourceTableIdRecordIdList
        /// is passed through as a single string, so its format is defined by the procedure.
        /// auditSinceDateTime defaults to null so existing callers can leave it out.
        /// </summary>
        ICollection<ISplitFeeSelectDto> Select(int? sourceTableId, int? sourceRecordId, int? recipientTableId, int? recipientRecordId, int? currencyId, string sourceTableIdRecordIdList, DateTime? auditSinceDateTime = null);
    }
}
