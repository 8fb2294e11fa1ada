/*
 * Maps one document row of a global search result onto a SearchResultDocument. It copies the
 * columns directly and casts the numeric record type and search status codes to their enums, with
 * no parsing or nested objects.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects;
using Ixledor.Dramevio.Searching.BusinessObjects;

namespace Ixledor.Dramevio.Searching.Adaptors
{
    public class SearchResultDocumentAdaptor
        : BaseAdaptor<ISearchResultDocument, ISearchResultDocumentSelectDto>
    {
        public override ISearchResultDocument CreateBusinessObject( ISearchResultDocumentSelectDto item )
        {
            // Unlike the contact and job adaptors, this builds no image group and never reads
            // item.Id, so the object carries only the values listed here. The RecordType and
            // SearchStatus casts are unchecked, so an undefined code passes through as that
            // number.
            return new SearchResultDocument
            {
                Name = item.Name,
                Description = item.Description,
                RecordType = (Ixledor.Dramevio.Lib.Documents.DocumentType)item.RecordType,
                FileName = item.FileName,
                FileExtension = item.FileExtension,
                CategoryListItemId = item.CategoryListItemId,
                CategoryName = item.CategoryName,
                FileDateTime = item.FileDateTime,
                IsDefault = item.IsDefault,
                DocumentFileId = item.DocumentFileId,
                Rank = item.Rank,
                SearchStatus = (Ixledor.Dramevio.Lib.Common.SearchResultStatus)item.SearchStatus,
                TableId = item.TableId,
                RecordId = item.RecordId,
                Distance = item.Distance,
                Latitude = item.Latitude,
                Longitude = item.Longitude,
                AssociatedName1 = item.AssociatedName1,
                AssociatedName2 = item.AssociatedName2
            };
        }
    }
}
