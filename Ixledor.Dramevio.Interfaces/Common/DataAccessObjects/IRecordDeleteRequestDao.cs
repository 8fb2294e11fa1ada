using System.Collections.Generic;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface IRecordDeleteRequestDao : IBaseDataAccessObject<IRecordDeleteRequestDto>
    {
            /// <summary>
        /// Looks up one request by id through the same procedure that serves the filtered list,
        /// using only the Id parameter.
        /// </summary>
        IRecordDeleteRequestSelectDto SelectFirst(int id);
        /// <summary>
        /// recordIdList goes to the procedure as a single string parameter, so its format must be
        /// whatever the procedure parses; it is not split or checked here.
        /// </summary>
        bool BulkDelete(string recordIdList);
        /// <summary>
        /// StartRowNumber and EndRowNumber page the result; null values are passed through, leaving
        /// paging to the procedure.
        /// </summary>
        ICollection<IRecordDeleteRequestSelectDto> Select(int? tableId, int? recordId, int? startRowNumber, int? endRowNumber);
}
}
