using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects
{
    public interface IPersonSubmissionDao : IBaseDataAccessObject<IPersonSubmissionDto>
    {
            /// <summary>
        /// This reads one submission by Id through the same procedure as the filtered Select,
        /// passing only Id, and keeps the first row returned.
        /// </summary>
        IPersonSubmissionSelectDto SelectFirst(int id);
        IPersonSubmissionDataSelectDto SelectPersonSubmissionData(int? jobId, int? contactId, int? personId, int? personSubmissionLevelId);
        /// <summary>
        /// personIdList is handed to the procedure as a single string. Its format and any splitting
        /// are decided there, so callers must build it in the form the procedure expects. The int
        /// returned is the procedure's scalar result.
        /// </summary>
        int BulkSubmitInsert(int jobId, int createdUserId, int statusListItemId, string personIdList, string notes, byte submissionLevel);
        /// <summary>
        /// A null recordSourceId is passed through to the procedure as well.
        /// </summary>
        bool UpdateSource(int submissionId, int? recordSourceId, int modifiedUserId);
        /// <summary>
        /// forceContactIds and gracePeriodMonths are passed straight to the warning procedure. A
        /// null grace period is sent as null, not as zero.
        /// </summary>
        ISubmissionWarningDataSelectDto SelectSubmissionWarningData(int personId, int? jobId, int? contactId, int? lineManagerContactId, int? gracePeriodMonths, bool forceContactIds);
        /// <summary>
        /// This creates the marketing submission package in one procedure call and returns its
        /// first result row. The parameter names here are camel-cased, unlike the other calls, and
        /// still have to match the procedure's own names.
        /// </summary>
        ISubmissionMarketingInsertResult InsertSubmissionPackageForMarketing(int createdUserId, int personId, int companyContactId, int? cvMarketingEventId, int? recordSourceId, string submissionLevelNotes, int submissionLevelStatusListItemId, byte sendMethod, byte postingStatus, int documentId);
        /// <summary>
        /// Several candidates are submitted to one contact in a single call. personIdList is passed
        /// through unchanged, and a result row is returned for each item the procedure reports.
        /// </summary>
        ICollection<ICvMarketingMultiSubmissionResult> CreateMultiCvMarketingItemsForContact(int contactId, string personIdList, int userId, int marketingEventId, int submissionLevelStatusId, string submissionNotes, bool asExternal);
        /// <summary>
        /// Several submissions are moved to one job in a single call. personSubmissionIdList is a
        /// single string in the format the procedure expects.
        /// </summary>
        bool UpdateJobId(int modifiedUserId, string personSubmissionIdList, int jobId);
        /// <summary>
        /// Both filters are optional and are sent as null when not given.
        /// </summary>
        ICollection<IPersonSubmissionSelectDto> SelectMarketingEventSubmissionDetails(int? id, int? excludeAssignedJobId);
        ICollection<IPersonSubmissionSelectDto> Select(int? personId, int? jobId, int? recordType = null, bool liveOnly = false, int? companyContactId = null, int? companyId = null, byte compliantLevel = 0, int? marketingEventId = null, int? leadId = null, DateTime? auditSinceDateTime = null);
}
}
