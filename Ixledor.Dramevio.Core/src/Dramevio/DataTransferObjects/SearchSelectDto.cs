/*
 * Extends SearchDto with when the search last ran, a job links string, an optional link table id
 * and two result counts.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using System;
    using Ixledor.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

    public partial class SearchSelectDto : SearchDto, ISearchSelectDto
    {
        public Nullable<System.DateTime> LastRunDateTime { get; set; }

        public string JobLinksData { get; set; }

        public Nullable<int> RecordLinkTableId { get; set; }

        /// <summary>
        /// TotalRecordCount and SearchResultCount sit beside the inherited TotalResult; no code
        /// here relates the three.
        /// </summary>
        public int TotalRecordCount { get; set; }

        public int SearchResultCount { get; set; }
    }
}
