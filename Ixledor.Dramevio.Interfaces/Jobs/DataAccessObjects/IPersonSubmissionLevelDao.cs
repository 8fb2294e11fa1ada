using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects
{
    public interface IPersonSubmissionLevelDao : IBaseDataAccessObject<IPersonSubmissionLevelDto>
    {
            /// <summary>
        /// Reads the stage with the given id through the shared select procedure. ExecuteFirst
        /// takes the first row of the result, so if more than one row is returned, only that first
        /// row is kept.
        /// </summary>
        IPersonSubmissionLevelSelectDto SelectFirst(int id, int? currentUserId);
        /// <summary>
        /// Lists one page of candidates marketed from the given source record. startRow and endRow
        /// are passed through unchanged, so the procedure decides whether the bounds are inclusive
        /// and where numbering starts.
        /// </summary>
        ICollection<IPersonSubmissionLevelSelectDto> SelectMarketed(int sourceTableId, int sourceRecordId, int startRow, int endRow);
        /// <summary>
        /// Returns the ids of every marketed candidate for the source record as one string, in
        /// whatever format the procedure produces.
        /// </summary>
        string SelectMarketedIds(int sourceTableId, int sourceRecordId);
        /// <summary>
        /// Selects the stages linked to any record, identified by table id and record id. A null
        /// submissionLevel, null row bounds or a null filterText are all sent through as nulls for
        /// the procedure to interpret. All three include flags default to true, so by default
        /// nothing is narrowed by history, action or marketing.
        /// </summary>
        ICollection<IPersonSubmissionLevelSelectDto> SelectByRecordTableId(int? currentUserId, int tableId, int recordId, int? submissionLevel, bool liveOnly, int? startRowNumber = null, int? endRowNumber = null, string filterText = null, bool includeHistoric = true, bool includeActioned = true, bool includeMarketed = true);
        /// <summary>
        /// Uses the same filters as SelectByRecordTableId, including the include flags and their
        /// defaults, but returns only the ids as one string. The defaults must stay in step with
        /// that method so both describe the same set.
        /// </summary>
        string SelectIdsByRecordTableId(int? currentUserId, int tableId, int recordId, int? submissionLevel, bool liveOnly, string filterText = null, bool includeHistoric = true, bool includeActioned = true, bool includeMarketed = true);
        /// <summary>
        /// Looks up a single stage for one job, person and level. If the procedure returns several
        /// rows, ExecuteFirst keeps only the first.
        /// </summary>
        IPersonSubmissionLevelSelectDto SelectByJobPersonAndSubmissionLevel(int? currentUserId, int jobId, int personId, int submissionLevel);
        /// <summary>
        /// Returns stage statistics for the record identified by table id and record id.
        /// </summary>
        ICollection<IPersonSubmissionLevelStatisticsSelectDto> GetStatistics(int tableId, int recordId);
        /// <summary>
        /// Creates the submission, its stage and the related posting, reminder, document and
        /// recipient data in one procedure call. It returns the integer the procedure yields.
        /// Nullable arguments go through as nulls. The document versions and statusListItemId are
        /// required values.
        /// </summary>
        int SuperInsert(int createdUserId, DateTime? createdDateTime, int? jobId, int personId, int contactId, int submissionLevel, DateTime? suppliedDateTime, int? suppliedByRecordId, int? suppliedByTableId, decimal? payment, byte? paymentInterval, string jobTitle, string notes, string levelNotes, decimal? likelihood, DateTime? startDate, DateTime? endDate, int? recordSourceId, int? sourceTableId, int? sourceRecordId, DateTime? sourceLinkedOnDate, int? mediaChannelListItemId, int? cvMarketingEventId, int statusListItemId, DateTime? postedDateTime, int? postedByUserId, byte? sendMethod, int? mainRecipientCompanyContactId, byte? status, int? targetTableId, byte? postingType, DateTime? reminderDateTime, byte? reminderOption, byte documentEncryptionVersion, byte documentCompressionVersion, string recipientRecordLinkXmlData, string documentXmlData, int? documentId);
        /// <summary>
        /// Changes only the status and the modifying user, so a caller does not need a fully loaded
        /// dto.
        /// </summary>
        bool UpdateStatus(int id, int modifiedUserId, int statusListItemId);
        /// <summary>
        /// Returns whether a stage of the given record type already exists for this job and person.
        /// The procedure's scalar is read as a bool.
        /// </summary>
        bool Exists(int jobId, int personId, int submissionLevelRecordType);
        /// <summary>
        /// Returns the basic stage rows for a job, starting from minimumLevel. When isActiveOnly is
        /// true, inactive rows are asked to be excluded.
        /// </summary>
        ICollection<IPersonSubmissionLevelSelectDto> SelectBasicByJobId(int jobId, int minimumLevel, bool isActiveOnly);
        ICollection<IPersonSubmissionLevelSelectDto> Select(int? currentUserId, int? personSubmissionId, int? jobId = null, int? personId = null, int? companyContactId = null);
}
}
