using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface IRebateStageDao : IBaseDataAccessObject<IRebateStageDto>
    {
            /// <summary>
        /// Select rows from RebateStage selecting specific TableId and RecordId primary keys (optionally place other filters).
        /// </summary>
        /// <param name="tableId">TableId</param>
        /// <param name="recordId">RecordId</param>
        /// <returns>A collection of RebateStageSelectDto containing selected rows</returns>
        ICollection<IRebateStageSelectDto> Select(int tableId, int recordId);
        /// <summary>
        /// Select First.
        /// </summary>
        /// <param name="id">Unique system id</param>
        /// <returns>A RebateStageSelectDto containing selected row</returns>
        IRebateStageSelectDto SelectFirst(int id);
}
}
