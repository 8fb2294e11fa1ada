using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects;

namespace Ixledor.Dramevio.Searching.DataTransferObjects
{
    /// <summary>
    /// The row a search procedure returns: the search's id (Id), its temporary id and result table,
    /// the counts and the rank range of the records it found.
    /// </summary>
    public class SearchRecordResultDto : CommonDataTransferObject, ISearchRecordResultDto
    {
        public int? TemporarySearchId { get; set; }

        public int TotalRecordCount { get; set; }

        public int SearchResultCount { get; set; }

        public int TotalResult { get; set; }

        public int MinRank { get; set; }

        public int MaxRank { get; set; }

        public int SearchTableNumber { get; set; }
    }
}
