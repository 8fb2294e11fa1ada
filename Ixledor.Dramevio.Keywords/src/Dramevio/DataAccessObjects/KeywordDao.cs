namespace Ixledor.Dramevio.DataAccessObjects
{
    #region Using Directives

    //  Import NameSpaces
    using System;
    using System.Collections.Generic;
    using System.Data;
    using Ixledor.Common.DataProxies;
    using Ixledor.Common.Interfaces.DataAccessObjects;
    using Ixledor.Dramevio.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Keywords.DataAccessObjects;
    using Ixledor.Dramevio.Interfaces.Keywords.DataTransferObjects;

    #endregion // End of Using Directives

    /// <summary>
    /// Data Access Object class to handle IKeywordDao
    /// </summary> 
    public class KeywordDao : BaseDataAccessObject<IKeywordDto, KeywordDto>, IKeywordDao
    {
        #region Constructors

        /// <summary>  
        /// Initializes a new instance of the KeywordDao class. 
        /// </summary> 
        public KeywordDao(IDataProxy dataProxy = null)
            : base(dataProxy)
        {

        }
        #endregion Constructors

        #region SelectFirst

        /// <summary>  
        /// This method selects a keyword by Id 
        /// </summary>
        /// <returns>The first matching IKeywordSelectDto</returns>
        public IKeywordSelectDto SelectFirst(int id)
        {
            // Keywords are always looked up through stored procedures. The parameter names must
            // match the procedure's parameter names exactly, so renaming one here breaks the call.
            IList<IDataParameter> arguments = new List<IDataParameter>();
            arguments.Add(new DataParameter("Id", id));

            // This reuses the same procedure as Select, passing only Id. Every other filter is
            // left to the procedure's defaults. ExecuteFirst keeps just the first row returned.
            return ExecuteFirst<IKeywordSelectDto, KeywordSelectDto>("ip_KeywordSelect", arguments);
        }
        #endregion

        #region Select

        /// <summary>
        ///  This method selects keywords matching the given filters
        /// </summary>
        /// <returns> list of keywords</returns>
        public ICollection<IKeywordSelectDto> Select(int? keywordCategoryId = null,
                                                     int? associatedTableId = null,
                                                     bool includeAssigned = false,
                                                     int? startRowNumber = null,
                                                     int? endRowNumber = null,
                                                     string keywordCategoryIds = null,
                                                     int? sortColumn = null,
                                                     int sortOrder = 0,
                                                     string filterName = null,
                                                     DateTime? createdOnDate = null,
                                                     string name = null)
        {
            // Null arguments are still added, so the procedure always receives the full parameter
            // set. A null filter is passed through rather than dropped, and the procedure decides
            // what an absent filter means.
            IList<IDataParameter> arguments = new List<IDataParameter>();
            arguments.Add(new DataParameter("KeywordCategoryId", keywordCategoryId));
            arguments.Add(new DataParameter("AssociatedTableId", associatedTableId));
            // IncludeAssigned and SortOrder are not nullable, so they are always sent as real
            // values. Their defaults are false and 0.
            arguments.Add(new DataParameter("IncludeAssigned", includeAssigned));
            // KeywordCategoryIds is a single string, unlike the integer KeywordCategoryId. The
            // list is parsed by the procedure, so its format is set there and not in this code.
            arguments.Add(new DataParameter("KeywordCategoryIds", keywordCategoryIds));
            // StartRowNumber and EndRowNumber select a page of rows. If both are left null, no row
            // range is sent.
            arguments.Add(new DataParameter("StartRowNumber", startRowNumber));
            arguments.Add(new DataParameter("EndRowNumber", endRowNumber));
            arguments.Add(new DataParameter("SortColumn", sortColumn));
            arguments.Add(new DataParameter("SortOrder", sortOrder));
            arguments.Add(new DataParameter("FilterName", filterName));
            arguments.Add(new DataParameter("CreatedOnDate", createdOnDate));
            arguments.Add(new DataParameter("Name", name));

            // The same procedure serves SelectFirst. Parameters added here that SelectFirst does
            // not send must have defaults in the procedure.
            return Execute<IKeywordSelectDto, KeywordSelectDto>("ip_KeywordSelect", arguments);
        }
        #endregion

        #region BulkInsert

        /// <summary>
        /// This method bulk insert keywords
        /// </summary>
        public bool BulkInsert(int createdUserId, string keywordNames, string areaTableIds)
        {
            IList<IDataParameter> arguments = new List<IDataParameter>();
            arguments.Add(new DataParameter("CreatedUserId", createdUserId));
            // Keyword names and area table ids both travel as single strings. The procedure splits
            // them, so the caller must use whatever separator it expects.
            arguments.Add(new DataParameter("KeywordNames", keywordNames));
            arguments.Add(new DataParameter("AreaTableIds", areaTableIds));

            // The result is whatever ExecuteNonQuery reports for the bulk procedure. No inserted
            // ids come back to the caller.
            return this.ExecuteNonQuery("ip_KeywordBulkInsert", arguments);
        }
        #endregion

        #region Insert

        /// <summary>
        /// This method inserts new Keyword 
        /// </summary>
        public override bool Insert(IKeywordDto dto)
        {
            // RecordStatus is not sent on insert, although Update sends it. Its initial value
            // comes from the procedure.
            IList<IDataParameter> arguments = new List<IDataParameter>();
            arguments.Add(new DataParameter("Name", dto.Name));
            arguments.Add(new DataParameter("Description", dto.Description));
            arguments.Add(new DataParameter("LifetimeDays", dto.LifetimeDays));
            arguments.Add(new DataParameter("HasStrength", dto.HasStrength));
            arguments.Add(new DataParameter("IsParentCombinable", dto.IsParentCombinable));
            arguments.Add(new DataParameter("IsChildCombinable", dto.IsChildCombinable));
            arguments.Add(new DataParameter("StrengthRequired", dto.StrengthRequired));
            arguments.Add(new DataParameter("CreatedUserId", dto.CreatedUserId));
            arguments.Add(new DataParameter("KeywordCategoryId", dto.KeywordCategoryId));

            // The procedure's scalar result becomes the new Id and is written back into the
            // caller's dto. The method returns true whatever that value is, so callers that need
            // to detect failure must check dto.Id.
            dto.Id = ExecuteScalar<int>("ip_KeywordInsert", arguments);
            return true;
        }
        #endregion

        #region Update

        /// <summary>
        /// This method Update Keyword
        /// </summary>
        public override bool Update(IKeywordDto dto)
        {
            // The parameter set mirrors Insert, plus Id, RecordStatus and ModifiedUserId. Every
            // field is sent on each call, so the dto must carry complete current values, not just
            // the changed ones.
            IList<IDataParameter> arguments = new List<IDataParameter>();
            arguments.Add(new DataParameter("Id", dto.Id));
            arguments.Add(new DataParameter("RecordStatus", dto.RecordStatus));
            arguments.Add(new DataParameter("Name", dto.Name));
            arguments.Add(new DataParameter("Description", dto.Description));
            arguments.Add(new DataParameter("LifetimeDays", dto.LifetimeDays));
            arguments.Add(new DataParameter("HasStrength", dto.HasStrength));
            arguments.Add(new DataParameter("IsParentCombinable", dto.IsParentCombinable));
            arguments.Add(new DataParameter("IsChildCombinable", dto.IsChildCombinable));
            arguments.Add(new DataParameter("StrengthRequired", dto.StrengthRequired));
            arguments.Add(new DataParameter("ModifiedUserId", dto.ModifiedUserId));
            arguments.Add(new DataParameter("KeywordCategoryId", dto.KeywordCategoryId));

            // The result passes through ExecuteNonQuery's outcome unchanged.
            return (ExecuteNonQuery("ip_KeywordUpdate", arguments));
        }
        #endregion

        #region Delete

        /// <summary>
        /// This method Deletes Keyword
        /// </summary> 
        public override bool Delete(IKeywordDto dto)
        {
            // Only Id is sent. The rest of the dto is ignored when deleting.
            IList<IDataParameter> arguments = new List<IDataParameter>();
            arguments.Add(new DataParameter("Id", dto.Id));

            return (ExecuteNonQuery("ip_KeywordDelete", arguments));
        }
        #endregion

        #region SelectKeywordsMostAssignedByUser

        /// <summary>
        /// This method selects the keywords most assigned by user
        /// </summary> 
        public ICollection<IKeywordSelectDto> SelectKeywordsMostAssignedByUser(int userId, int tableId, int maxKeywords)
        {
            IList<IDataParameter> arguments = new List<IDataParameter>();
            // TableId narrows the count to records of one table. MaxKeywords caps how many
            // keywords come back, and the ranking itself happens in the procedure.
            arguments.Add(new DataParameter("UserId", userId));
            arguments.Add(new DataParameter("TableId", tableId));
            arguments.Add(new DataParameter("MaxKeywords", maxKeywords));

            return Execute<IKeywordSelectDto, KeywordSelectDto>("ip_KeywordsMostAssignedByUserSelect", arguments);
        }
        #endregion

        #region SelectForRecord

        /// <summary>
        /// This method selects the keywords for records of the given table
        /// </summary> 
        public ICollection<IKeywordSelectDto> SelectForRecord(int tableId)
        {
            IList<IDataParameter> arguments = new List<IDataParameter>();
            // The method is named for a record, but only a table id is passed, sent as
            // AssociatedTableId. The result therefore covers that table, not one record.
            arguments.Add(new DataParameter("AssociatedTableId", tableId));

            return Execute<IKeywordSelectDto, KeywordSelectDto>("ip_KeywordForRecordSelect", arguments);
        }
        #endregion

        #region GetCountOfRecordsWithKeywordAssignedById

        /// <summary>
        /// This method selects the number of records that have a specific keyword assigned to them
        /// </summary>
        /// <param name="recordIdList">A list of record ids to check</param>
        /// <param name="keywordId">The id of the keyword to be checked</param>
        /// <param name="tableId">The id of the table of the records being modified</param>
        public int GetCountOfRecordsWithKeywordAssignedById(string recordIdList, int keywordId, int tableId)
        {
            IList<IDataParameter> arguments = new List<IDataParameter>();
            // RecordIdList is a single delimited string parsed by the procedure. The return value
            // is the count produced by the procedure's scalar result.
            arguments.Add(new DataParameter("RecordIdList", recordIdList));
            arguments.Add(new DataParameter("KeywordId", keywordId));
            arguments.Add(new DataParameter("TableId", tableId));

            return ExecuteScalar<int>("ip_BulkAssignKeywordStatisticsSelect", arguments);
        }
        #endregion

        #region BulkAssignSingleKeyword

        /// <summary>
        /// This method will add, delete, or update a single keyword for multiple records
        /// </summary>
        /// <param name="recordIdList">A list of record ids to check</param>
        /// <param name="userId">Id of the current user </param>
        /// <param name="tableId">The Id of the table of the records being modified</param>
        /// <param name="keywordId">The Id of the keyword to be added, removed, or updated</param>
        /// <param name="obtainedDate">Passed in when updating the obtained date of keywords.
        /// When adding, this is set to the current date.  When removing this is null.</param>
        /// <param name="strength">Passed in when updating the strength of keywords.
        /// When adding this is set to the strength value from the keyword recommendation
        /// processing table.  When removing this is 0.</param>
        /// <param name="isUpdatingStrength">Whether or not the strength is being updated (true) or not (false)</param>
        /// <param name="isUpdatingStartDate">Whether or not the start date is being updated (true) or not (false)</param>
        /// <param name="isAssigning">Whether or not the keyword is being assigned (true) or removed (false)</param>
        public bool BulkAssignSingleKeyword(string recordIdList, int userId, int tableId, int keywordId, DateTime? obtainedDate,
                                            double strength, bool isUpdatingStrength, bool isUpdatingStartDate, bool isAssigning)
        {
            // One procedure handles assigning, removing and updating. The flags IsAssigning,
            // IsUpdatingStrength and IsUpdatingStartDate choose the action, so they must agree
            // with the obtainedDate and strength values passed.
            IList<IDataParameter> arguments = new List<IDataParameter>();
            arguments.Add(new DataParameter("RecordIdList", recordIdList));
            arguments.Add(new DataParameter("KeywordId", keywordId));
            arguments.Add(new DataParameter("TableId", tableId));
            arguments.Add(new DataParameter("ModifiedUserId", userId));
            // obtainedDate is sent under the name StartDate. When removing, a null value is
            // expected, per the parameter notes above.
            arguments.Add(new DataParameter("StartDate", obtainedDate));
            // Strength is a non-nullable double and is always sent. Callers pass 0 when removing.
            arguments.Add(new DataParameter("Strength", strength));
            arguments.Add(new DataParameter("IsUpdatingStrength", isUpdatingStrength));
            arguments.Add(new DataParameter("IsUpdatingStartDate", isUpdatingStartDate));
            arguments.Add(new DataParameter("IsAssigning", isAssigning));

            return (ExecuteNonQuery("ip_BulkAssignRemoveSingleKeyword", arguments));
        }
        #endregion

    }
}
