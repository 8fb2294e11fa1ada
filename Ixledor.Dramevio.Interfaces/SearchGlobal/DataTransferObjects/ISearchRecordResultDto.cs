using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects
{
    public interface ISearchRecordResultDto : ICommonDataTransferObject
    {
            int? TemporarySearchId { get; set; }
        int TotalRecordCount { get; set; }
        int SearchResultCount { get; set; }
        int TotalResult { get; set; }
        int MinRank { get; set; }
        int MaxRank { get; set; }
        int SearchTableNumber { get; set; }
}
}
