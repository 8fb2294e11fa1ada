/*
 * Describes one page of a search's results by search id, total Count, PageSize and first and last
 * record numbers, all set by the caller with no arithmetic tying them together.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using Ixledor.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

    public partial class SearchResultDto : CommonDataTransferObject, ISearchResultDto
    {
        public int SearchId { get; set; }

        public int Count { get; set; }

        public int PageSize { get; set; }

        public int FirstRecordNumber { get; set; }

        public int LastRecordNumber { get; set; }
    }
}
