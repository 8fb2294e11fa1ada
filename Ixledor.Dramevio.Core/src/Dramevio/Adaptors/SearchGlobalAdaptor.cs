/*
 * Turns one global search result row into a SearchGlobal business object. The row is identified by
 * RecordId and TableId and carries a Rank along with name, company, job, industry and status
 * details. Only the read direction exists: the adaptor derives from BaseAdaptor with just a select
 * DTO type and overrides only CreateBusinessObject. The image columns, which arrive flat in the
 * row, are regrouped into a nested RecordImagePermissionGroup holding a RecordImage.
 */
using System;

using Ixledor.Common.Adaptors;
using Ixledor.Common.DataTransferObjects;

using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;

namespace Ixledor.Dramevio.Adaptors
{
    /// <summary>
    ///  Search Global Adaptor
    /// </summary>
    public class SearchGlobalAdaptor : BaseAdaptor<ISearchGlobal, ISearchGlobalSelectDto>
    {
        /// <summary>
        ///  Create Business Object
        /// </summary>
        /// <param name="item"> Search Global Select DTO </param>
        /// <returns> ISearchGlobal </returns>
        public override ISearchGlobal CreateBusinessObject(ISearchGlobalSelectDto item)
        {
            // A null WorkType becomes default(WorkType), the enum's zero value, so that property
            // never receives null. For example, a row with WorkType null and TableId 3 yields
            // WorkType default and TableId (DramevioTableId)3. TableId is cast with no null or
            // range check, while ImageTableId is cast to a nullable enum and stays null when the
            // row has no image table. The permission group and its image object are built for
            // every row, even when all image columns are null.
            var searchGlobal = new SearchGlobal
                               {
                                   RecordId = item.RecordId,
                                   Name = item.Name,
                                   Rank = item.Rank,
                                   TableId = (DramevioTableId)item.TableId,
                                   PersonId = item.PersonId,
                                   CompanyId = item.CompanyId,
                                   CompanyName = item.CompanyName,
                                   WorkType = (WorkType?)item.WorkType ?? default(WorkType),
                                   JobTitle = item.JobTitle,
                                   Title = item.Title,
                                   FirstName = item.FirstName,
                                   MiddleName = item.MiddleName,
                                   LastName = item.LastName,
                                   JobId = item.JobId,
                                   IndustryListItemId = item.IndustryListItemId,
                                   IndustryListItemName = item.IndustryListItemName,
                                   RecordImagePermissionGroup = new RecordImagePermissionGroup
                                                                {
                                                                    RecordImage = new RecordImage
                                                                                  {
                                                                                      ImageDateTime = item.ImageDateTime,
                                                                                      ImageDocumentFileId = item.ImageDocumentFileId,
                                                                                      ImageDocumentId = item.ImageDocumentId,
                                                                                      ImageRecordId = item.ImageRecordId,
                                                                                      ImageTableId = (DramevioTableId?)item.ImageTableId,
                                                                                  },
                                                                    ImagePermissionGroupId = item.ImagePermissionGroupId,
                                                                },
                                    StatusColour = item.StatusColour,
                               };

            // Nothing is set after the initializer, so any SearchGlobal property not listed above
            // keeps its default.
            return searchGlobal;
        }
    }
}
