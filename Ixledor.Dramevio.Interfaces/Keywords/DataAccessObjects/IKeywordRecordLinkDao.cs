using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Keywords.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Keywords.DataAccessObjects
{
    public interface IKeywordRecordLinkDao : IBaseDataAccessObject<IKeywordRecordLinkDto>
    {
            /// <summary>
        ///  This method selects the keyword links for a record
        /// </summary>
        /// <returns> A collection of keywordRecordLink objects</returns>
        ICollection<IKeywordRecordLinkSelectDto> Select(int? tableId = null, int? recordId = null, int? sortColumnId = null, int? sortOrder = null);
}
}
