using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface ISearchSelectDto : ICommonDataTransferObject, ISearchDto
    {
        int? RecordLinkTableId { get; set; }
        /// <summary>
        /// TotalRecordCount and SearchResultCount are separate counts and are set independently.
        /// </summary>
        int TotalRecordCount { get; set; }
        DateTime? LastRunDateTime { get; set; }
        int SearchResultCount { get; set; }
        /// <summary>
        /// JobLinksData is an opaque string; its format is not defined here.
        /// </summary>
        string JobLinksData { get; set; }
}
}
