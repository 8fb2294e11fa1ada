using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects
{
    public interface IJobTemplateRecordLinkDao : IBaseDataAccessObject<IJobTemplateRecordLinkDto>
    {
            /// <summary>
        /// Shares the select procedure with Select below; only the Id parameter is passed here, and
        /// only the first row returned is used.
        /// </summary>
        IJobTemplateRecordLinkSelectDto SelectFirst(int id);
        /// <summary>
        /// Same procedure as SelectFirst, filtered by the linked table and record instead of by Id,
        /// so one record can yield several template links.
        /// </summary>
        ICollection<IJobTemplateRecordLinkSelectDto> Select(int linkedTableId, int linkedRecordId);
}
}
