using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Keywords.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Keywords.DataAccessObjects
{
    public interface IKeywordDao : IBaseDataAccessObject<IKeywordDto>
    {
            /// <summary>
        /// This method selects a keyword by Id
        /// </summary>
        /// <returns>The first matching IKeywordSelectDto</returns>
        IKeywordSelectDto SelectFirst(int id);
        /// <summary>
        /// This method bulk insert keywords
        /// </summary>
        bool BulkInsert(int createdUserId, string keywordNames, string areaTableIds);
        /// <summary>
        /// This method selects the keywords for records of the given table
        /// </summary>
        ICollection<IKeywordSelectDto> SelectForRecord(int tableId);
        /// <summary>
        /// This method selects the number of records that have a specific keyword assigned to them
        /// </summary>
        /// <param name="recordIdList">A list of record ids to check</param>
        /// <param name="keywordId">The id of the keyword to be checked</param>
        /// <param name="tableId">The id of the table of the records being modified</param>
        int GetCountOfRecordsWithKeywordAssignedById(string recordIdList, int keywordId, int tableId);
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
        bool BulkAssignSingleKeyword(string recordIdList, int userId, int tableId, int keywordId, DateTime? obtainedDate, double strength, bool isUpdatingStrength, bool isUpdatingStartDate, bool isAssigning);
        /// <summary>
        /// This method selects the keywords most assigned by user
        /// </summary>
        ICollection<IKeywordSelectDto> SelectKeywordsMostAssignedByUser(int userId, int tableId, int maxKeywords);

        /// <summary>
        ///  This method selects keywords matching the given filters
        /// </summary>
        /// <returns> list of keywords</returns>
        ICollection<IKeywordSelectDto> Select(int? keywordCategoryId = null,
            int? associatedTableId = null,
            bool includeAssigned = false,
            int? startRowNumber = null,
            int? endRowNumber = null,
            string keywordCategoryIds = null,
            int? sortColumn = null,
            int sortOrder = 0,
            string filterName = null,
            DateTime? createdOnDate = null,
            string name = null);
}
}
