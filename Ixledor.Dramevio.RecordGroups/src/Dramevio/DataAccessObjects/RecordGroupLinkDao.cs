namespace Ixledor.Dramevio.DataAccessObjects
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using Ixledor.Common.DataProxies;
    using Ixledor.Common.Interfaces.DataAccessObjects;
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.RecordGroups.DataAccessObjects;
    using Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects;
    using BusinessObjects = Ixledor.Common.BusinessObjects;
    using Ixledor.Dramevio.DataTransferObjects;

    /// <summary>
    /// The record group link data access object.
    /// </summary>
    public class RecordGroupLinkDao : BaseDataAccessObject<IRecordGroupLinkDto, RecordGroupLinkDto>, IRecordGroupLinkDao
    {
        #region CONSTRUCTOR

        /// <summary>
        /// Initializes a new instance of the <see cref="RecordGroupLinkDao"/> class.
        /// </summary>
        /// <param name="dataProxy">
        /// The data Proxy.
        /// </param>
        public RecordGroupLinkDao(IDataProxy dataProxy = null)
            : base(dataProxy)
        {
        }

        #endregion

        #region API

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
        public ICollection<IRecordGroupLinkSelectDto> Select(int? id = null, int? recordGroupId = null, bool nonStandard = false, int? ownerUserId = null, int? tableId = null, int? recordId = null, bool isApi = false)
        {
            // An API caller has no signed-in user, so UserId goes as null instead of touching the
            // static user proxy; any other caller needs a current user here or this line throws.
            var userId = isApi ? (int?)null : BusinessObjects.StaticUserProxy.UserProxy.User.Id;
            // Every filter is optional and null filters are still sent as parameters, so the
            // stored procedure must treat a null as "no filter"; nonStandard is always sent and
            // defaults to false.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", id),
                new DataParameter("RecordGroupId", recordGroupId),
                new DataParameter("NonStandard", nonStandard),
                new DataParameter("OwnerUserId", ownerUserId),
                new DataParameter("AssociatedTableId", tableId),
                new DataParameter("AssociatedRecordId", recordId),
                new DataParameter("UserId", userId)
            };

            // Returns every matching link, so a call with all filters left null asks the procedure
            // for all links visible to the user.
            return this.Execute<IRecordGroupLinkSelectDto, RecordGroupLinkSelectDto>(
                "ip_RecordGroupLinkSelect",
                parameters);
        }

        /// <summary>
        /// Insert a records group link.
        /// </summary>
        /// <param name="dto">
        /// The dto of the recordGroupLink to Insert.
        /// </param>
        /// <returns>
        /// Boolean indicating success or not.
        /// </returns>
        public override bool Insert(IRecordGroupLinkDto dto)
        {
            // Id is not sent because the database assigns it; the new key comes back as the scalar
            // result.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("RecordGroupId", dto.RecordGroupId),
                new DataParameter("RecordId", dto.RecordId),
                new DataParameter("CreatedUserId", dto.CreatedUserId)
            };

            // The new key is written back onto the caller's dto, so the same object can be used
            // for a later Update or Delete.
            dto.Id = this.ExecuteScalar<int>("ip_RecordGroupLinkInsert", parameters);
            // Success means the procedure returned a positive key; a zero or negative result reads
            // as failure, but dto.Id has already been overwritten with it.
            return dto.Id > 0;
        }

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
        public int BulkInsert(int? recordGroupId, int tableId, string recordIdList, string recordGroupIdList, int createdUserId)
        {
            // tableId is accepted but never sent, so the procedure cannot use it. When
            // recordGroupId is null the procedure has to take the group of each record from
            // recordGroupIdList instead.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("RecordGroupId", recordGroupId),
                new DataParameter("RecordIdList", recordIdList),
                new DataParameter("CreatedUserId", createdUserId),
                new DataParameter("RecordGroupIdList", recordGroupIdList)
            };

            // The scalar result is the count the procedure reports as inserted, so 0 can mean
            // nothing was added even though the call succeeded.
            return this.ExecuteScalar<int>("ip_RecordGroupLinkBulkInsert", parameters);
        }

        /// <summary>
        /// Update a records group link.
        /// </summary>
        /// <param name="dto">
        ///     The dto of the recordGroupLink to update.
        /// </param>
        /// <returns>
        /// Boolean indicating success or not.
        /// </returns>
        public override bool Update(IRecordGroupLinkDto dto)
        {
            // Only the status and modifying user change here; group and record stay fixed once the
            // link exists.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId),
                new DataParameter("RecordStatus", dto.RecordStatus)
            };

            // The result reflects ExecuteNonQuery as the base class reports it, not a check of how
            // many rows changed.
            return this.ExecuteNonQuery(
                "ip_RecordGroupLinkUpdate",
                parameters);
        }

        /// <summary>
        /// Deletes an recordGroupLink, it will also delete any NonStandard recordGroups if they no longer have links.
        /// </summary>
        /// <param name="dto">
        /// The dto of the recordGroupLink to delete.
        /// </param>
        /// <returns>
        /// Boolean indicating success or not.
        /// </returns>
        public override bool Delete(IRecordGroupLinkDto dto)
        {
            // Each key is sent only when positive and sent as null otherwise, so any mix of Id,
            // group, table and record can select the links to remove.
            IList<IDataParameter> parameters = new List<IDataParameter>();

            // A zero Id means "not given" rather than a real key, so a dto that was never inserted
            // falls back to the other keys.
            parameters.Add(dto.Id > 0 ? new DataParameter("Id", dto.Id) : new DataParameter("Id", null));
            parameters.Add(dto.RecordGroupId > 0 ? new DataParameter("RecordGroupId", dto.RecordGroupId) : new DataParameter("RecordGroupId", null));
            parameters.Add(dto.TableId > 0 ? new DataParameter("TableId", dto.TableId) : new DataParameter("TableId", null));
            parameters.Add(dto.RecordId > 0 ? new DataParameter("RecordId", dto.RecordId) : new DataParameter("RecordId", null));

            // If all four keys are zero or less, every parameter is null and the set of rows
            // removed is left to the procedure.
            return this.ExecuteNonQuery(
                "ip_RecordGroupLinkDelete",
                parameters);
        }

        /// <summary>
        /// Deletes an multiple recordGroupLinks, it will also delete any NonStandard recordGroups if they no longer have links.
        /// </summary>
        /// <param name="recordLinkIds">
        /// The list of recordGroupLink record Ids to delete.
        /// </param>
        /// <returns>
        /// Boolean indicating success or not.
        /// </returns>
        public bool BulkDelete(string recordLinkIds)
        {
            // Uses the same procedure as Delete, but only IdList is given, so the single-key
            // parameters stay unset.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("IdList", recordLinkIds)
            };

            // recordLinkIds is a delimited string parsed by the procedure; it is passed on
            // unchecked, so an empty or malformed list is the procedure's to handle.
            return this.ExecuteNonQuery(
                "ip_RecordGroupLinkDelete",
                parameters);
        }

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
        public bool BulkFlagGroup(int recordGroupId, string recordLinkIds, byte flag)
        {
            // The link ids go in under the name RecordIdList, so the procedure reads them as link
            // ids within recordGroupId, not as record ids.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("RecordGroupId", recordGroupId),
                new DataParameter("RecordIdList", recordLinkIds),
                new DataParameter("Flag", flag)
            };

            // One call sets the same flag on every listed link; the flag is a byte, so it must fit
            // 0 to 255.
            return this.ExecuteNonQuery(
                "ip_RecordGroupLinkBulkUpdate",
                parameters);
        }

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
        public ICollection<IRecordIdList> RecordGroupLinkMultiRecordInsert(int recordGroupId, string recordIdList, int createdUserId, byte? flag)
        {
            // Flag is nullable and is sent as null when not given, leaving the procedure to decide
            // the default flag for new links.
            IList<IDataParameter> parameters = new List<IDataParameter>
                                                   {
                                                       new DataParameter("RecordGroupId", recordGroupId),
                                                       new DataParameter("RecordIdList", recordIdList),
                                                       new DataParameter("CreatedUserId", createdUserId),
                                                       new DataParameter("Flag", flag)
                                                   };

            // Returns a row set rather than a count: after inserting, the procedure reports which
            // records are now available.
            return Execute<IRecordIdList, RecordIdList>("ip_RecordGroupLinkMultiRecordInsert", parameters);
        }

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
        public bool ToggleFavourite(int userId, int tableId, int recordId, bool makeFavourite)
        {
            // Favourites are kept per user, table and record, so the same record can be a
            // favourite for one user and not for another.
            IList<IDataParameter> parameters = new List<IDataParameter>
                                                   {
                                                       new DataParameter("UserId", userId),
                                                       new DataParameter("TableId", tableId),
                                                       new DataParameter("RecordId", recordId),
                                                       new DataParameter("MakeFavourite", makeFavourite)
                                                   };
            // makeFavourite gives the target state outright, so repeating a call with the same
            // value should leave the state unchanged rather than flip it back.
            return ExecuteNonQuery("ip_RecordGroupLinkFavouriteToggleInsert", parameters);
        }

        #endregion
    }
}
