using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.RecordGroups.DataAccessObjects
{
    public interface IRecordGroupLinkDao : IBaseDataAccessObject<IRecordGroupLinkDto>
    {
            /// <summary>
        /// Selects record group links from the database
        /// </summary>
        /// <param name="id">
        /// The id.
        /// </param>
        /// <param name="recordGroupId">
        /// The recordGroupId.
        /// </param>
        /// <param name="nonStandard">
        /// Gets if the group is standard.
        /// </param>
        /// <param name="ownerUserId">
        /// Selects the owner user id.
        /// </param>
        /// <param name="tableId">
        /// The table id.
        /// </param>
        /// <param name="recordId">
        /// The record id.
        /// </param>
        /// <param name="isApi"></param>
        /// <returns>
        /// The record groups.
        /// </returns>
        ICollection<IRecordGroupLinkSelectDto> Select(int? id = null, int? recordGroupId = null, bool nonStandard = false, int? ownerUserId = null, int? tableId = null, int? recordId = null, bool isApi = false);
        /// <summary>
        /// Inserts multiple records group links from a delimited list.
        /// </summary>
        /// <param name="recordGroupId">
        /// The recordGroupId to insert all the recordIds into. If null the recordIdList must contain the recordIndex _ recordGroupId.
        /// </param>
        /// <param name="tableId">
        /// The table the ids are all from, so the relevent joins can be made if null the recordIdList must contain the recordIndex _ recordGroupId.
        /// </param>
        /// <param name="recordIdList">
        /// The comma delimited list of recordIds.
        /// </param>
        /// <param name="recordGroupIdList">
        /// The comma delimited list of recordGroupIds, used where the recordgroupId is null.
        /// </param>
        /// <param name="createdUserId">
        /// The createdUserId.
        /// </param>
        /// <returns>
        /// The number of records inserted.
        /// </returns>
        int BulkInsert(int? recordGroupId, int tableId, string recordIdList, string recordGroupIdList, int createdUserId);
        /// <summary>
        /// Deletes an multiple recordGroupLinks, it will also delete any NonStandard recordGroups if they no longer have links.
        /// </summary>
        /// <param name="recordLinkIds">
        /// The list of recordGroupLink record Ids to delete.
        /// </param>
        /// <returns>
        /// Boolean indicating success or not.
        /// </returns>
        bool BulkDelete(string recordLinkIds);
        /// <summary>
        /// Changes the level of multiple record group links in on go, lower is better
        /// </summary>
        /// <param name="recordGroupId">
        /// The recordGroupId to update links to have a different level in.
        /// </param>
        /// <param name="recordLinkIds">
        /// The comma delimited list of recordGroupLink record Ids to update.
        /// </param>
        /// <param name="flag">
        /// The colour flag e.g. green (which is 255), red(1), etc.
        /// </param>
        /// <returns>
        /// Boolean indicating success or not.
        /// </returns>
        bool BulkFlagGroup(int recordGroupId, string recordLinkIds, byte flag);
        /// <summary>
        /// Inserts multiple records group links from a delimited list and returns a list of currently available records.
        /// </summary>
        /// <param name="recordGroupId">
        /// The recordGroupId to insert all the recordIds into.
        /// </param>
        /// <param name="recordIdList">
        /// The comma delimited list of recordIds to insert.
        /// </param>
        /// <param name="createdUserId">
        /// The createdUserId.
        /// </param>
        /// <param name="flag">
        /// The flag that should be set for ther record link to the radar.
        /// </param>
        /// <returns>
        /// The number of records inserted.
        /// </returns>
        ICollection<IRecordIdList> RecordGroupLinkMultiRecordInsert(int recordGroupId, string recordIdList, int createdUserId, byte? flag);
        /// <summary>
        /// Toggles whether a record is a favourite. Favouritism is a radars only concept and doesn't exist outside of a Radar.
        /// </summary>
        /// <param name="userId">
        /// The user who is favouriting the record.
        /// </param>
        /// <param name="tableId">
        /// The table id.
        /// </param>
        /// <param name="recordId">
        /// The record id.
        /// </param>
        /// <param name="makeFavourite"></param>
        /// <returns>
        /// Whether the record was added or result would have successfully inserted into the database.
        /// </returns>
        bool ToggleFavourite(int userId, int tableId, int recordId, bool makeFavourite);
}
}
