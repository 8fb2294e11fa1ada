/*
 * Converts saved-search data in three directions: a select DTO into a Search business object, a
 * Search DTO into a Search, and a Search back into a SearchDto. The select-DTO path is the
 * fullest. It also carries the result counts, the last run time, the record-link table and the
 * linked jobs decoded from XML. The two DTO paths share a smaller set of definition and ownership
 * fields. Numeric table and search-type codes become DramevioTableId and SearchType enum values on
 * the way in, and are cast back to int and byte on the way out.
 */
using System;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Adaptors;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    /// <summary>
    ///  Search Adaptor
    /// </summary>
    public class SearchAdaptor : CommonWorkspaceAdaptor<ISearch, ISearchSelectDto, ISearchDto>
    {
        /// <summary>
        ///  Create Business Object
        /// </summary>
        /// <param name="item"> Search Select DTO </param>
        /// <returns> ISearch </returns>
        public override ISearch CreateBusinessObject(ISearchSelectDto item)
        {
            // The enum casts do not check the number, so a TableId or SearchType with no matching
            // member still gives an enum holding that raw value. RecordLinkTableId is cast only
            // when present, because casting a null int? straight to DramevioTableId would throw
            // InvalidOperationException; a missing link table stays null.
            var search = new Search
            {
                Name = item.Name,
                Description = item.Description,
                Definition = item.Definition,
                HasDefinition = item.HasDefinition,
                TableId = (DramevioTableId)(item.TableId),
                RecordLinkTableId = item.RecordLinkTableId != null ? (DramevioTableId)item.RecordLinkTableId : null,
                OwnerUserId = item.OwnerUserId,
                IsRanked = item.IsRanked,
                MaximumResult = item.MaximumResult,
                TotalResult = item.TotalResult,
                TotalRecordCount = item.TotalRecordCount,
                IsDefault = item.IsDefault,
                LastRunDateTime = item.LastRunDateTime,
                SearchType = (SearchType)item.SearchType,
                SearchResultCount = item.SearchResultCount,
            };
            ((ISearch)search).JobLinks = XmlDataHelper.MapXmlData<IJob>(item.JobLinksData);
            // JobLinks is set through the ISearch interface after the initializer. Its value is
            // the job list that XmlDataHelper maps out of JobLinksData.
            return search;
        }

        /// <summary>
        /// Create business object from dto
        /// </summary>
        /// <param name="item"> The item. </param>
        /// <returns> Business Object Interface </returns>
        public override ISearch CreateBusinessObjectFromDto(ISearchDto item)
        {
            // Only the eleven definition, ownership and ranking fields are read here.
            // RecordLinkTableId, TotalRecordCount, LastRunDateTime, SearchResultCount and JobLinks
            // keep whatever a new Search starts with.
            return new Search
            {
                Name = item.Name,
                Description = item.Description,
                Definition = item.Definition,
                HasDefinition = item.HasDefinition,
                TableId = (DramevioTableId)(item.TableId),
                OwnerUserId = item.OwnerUserId,
                IsRanked = item.IsRanked,
                MaximumResult = item.MaximumResult,
                TotalResult = item.TotalResult,
                IsDefault = item.IsDefault,
                SearchType = (SearchType)item.SearchType,
            };
        }

        /// <summary>
        /// Create Data Transfer Object
        /// </summary>
        /// <param name="item"> The item. </param>
        /// <returns> Data Transfer Object Interface </returns>
        public override ISearchDto CreateDataTransferObject(ISearch item)
        {
            // Ten fields are written, with TableId turned back into int and SearchType into byte.
            // HasDefinition, which CreateBusinessObjectFromDto reads, is not among them.
            return new SearchDto
            {
                Name = item.Name,
                Description = item.Description,
                Definition = item.Definition,
                TableId = (int)item.TableId,
                OwnerUserId = item.OwnerUserId,
                IsRanked = item.IsRanked,
                MaximumResult = item.MaximumResult,
                TotalResult = item.TotalResult,
                IsDefault = item.IsDefault,
                SearchType = (byte)item.SearchType,
            };
        }
    }
}
