/*
 * Copies one comment row from a global search DTO into a new SearchResultComment, casting only
 * SearchStatus to SearchResultStatus and passing every other column, including distance and
 * coordinates, through unchanged.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Searching.BusinessObjects;

namespace Ixledor.Dramevio.Searching.Adaptors
{
    public class SearchResultCommentAdaptor : BaseAdaptor<ISearchResultComment, ISearchResultCommentSelectDto>
    {
        public override ISearchResultComment CreateBusinessObject(ISearchResultCommentSelectDto item)
        {
            // The object is built and returned in one expression, with no local variable. Both
            // PrimaryTableId/PrimaryRecordId and TableId/RecordId are copied, so both pairs of ids
            // from the row reach the result unmerged.
            return new SearchResultComment
            {
                DocumentId = item.DocumentId,
                IsAutomated = item.IsAutomated,
                IsSpokenTo = item.IsSpokenTo,
                Text = item.Text,
                TypeListItemId = item.TypeListItemId,
                TypeName = item.TypeName,
                TypeSystemType = item.TypeSystemType,
                IsLinked = item.IsLinked,
                PrimaryTableId = item.PrimaryTableId,
                PrimaryRecordId = item.PrimaryRecordId,
                Rank = item.Rank,
                SearchStatus = (SearchResultStatus)item.SearchStatus,
                TableId = item.TableId,
                RecordId = item.RecordId,
                Distance = item.Distance,
                Latitude = item.Latitude,
                Longitude = item.Longitude,
            };
        }
    }
}
