using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects
{
    public interface IInterviewDao : IBaseDataAccessObject<IInterviewDto>
    {
            /// <summary>
        /// Select Interview by Id
        /// </summary>
        /// <param name="id">Id</param>
        /// <param name="currentUserId">CurrentUserId</param>
        /// <returns>IInterviewSelectDto</returns>
        IInterviewSelectDto SelectFirst(int id, int? currentUserId);
        /// <summary>
        /// Select Interview by Company
        /// </summary>
        /// <param name="currentUserId">Current User Id</param>
        /// <param name="companyId">Company Id</param>
        /// <param name="startDate">Start Date</param>
        /// <param name="endDate">End Date</param>
        /// <param name="startRowNumber">Start Row</param>
        /// <param name="endRowNumber">End Row</param>
        /// <param name="includeHistoric">Include Hostoric</param>
        /// <returns>Collection of IInterivewSelectDto</returns>
        ICollection<IInterviewSelectDto> SelectInterviewCompany(int? currentUserId, int companyId, DateTime? startDate, DateTime? endDate, int? startRowNumber, int? endRowNumber, bool? includeHistoric);
        /// <summary>
        /// Select Interview by Company Contact
        /// </summary>
        /// <param name="currentUserId">Current User Id</param>
        /// <param name="companyContactId">Company Contact Id</param>
        /// <param name="startDate">Start Date</param>
        /// <param name="endDate">End Date</param>
        /// <param name="startRowNumber">Start Row</param>
        /// <param name="endRowNumber">End Row</param>
        /// <param name="includeHistoric">Include Hostoric</param>
        /// <returns>Collection of IInterivewSelectDto</returns>
        ICollection<IInterviewSelectDto> SelectInterviewCompanyContact(int? currentUserId, int companyContactId, DateTime? startDate, DateTime? endDate, int? startRowNumber, int? endRowNumber, bool? includeHistoric);
        /// <summary>
        /// Select Interview by Job
        /// </summary>
        /// <param name="currentUserId">Current User Id</param>
        /// <param name="jobId">Job Id</param>
        /// <param name="startDate">Start Date</param>
        /// <param name="endDate">End Date</param>
        /// <param name="startRowNumber">Start Row</param>
        /// <param name="endRowNumber">End Row</param>
        /// <param name="includeHistoric">Include Hostoric</param>
        /// <returns>Collection of IInterivewSelectDto</returns>
        ICollection<IInterviewSelectDto> SelectInterviewJob(int? currentUserId, int jobId, DateTime? startDate, DateTime? endDate, int? startRowNumber, int? endRowNumber, bool? includeHistoric);
        /// <summary>
        /// Select Interview by Person(Applicant)
        /// </summary>
        /// <param name="currentUserId">Current User Id</param>
        /// <param name="personId">Person(Applicant) Id</param>
        /// <param name="startDate">Start Date</param>
        /// <param name="endDate">End Date</param>
        /// <param name="startRowNumber">Start Row</param>
        /// <param name="endRowNumber">End Row</param>
        /// <param name="includeHistoric">Include Hostoric</param>
        /// <returns>Collection of IInterivewSelectDto</returns>
        ICollection<IInterviewSelectDto> SelectInterviewApplicant(int? currentUserId, int personId, DateTime? startDate, DateTime? endDate, int? startRowNumber, int? endRowNumber, bool? includeHistoric);
        /// <summary>
        /// Select Interview Ids based upon different criteria
        /// </summary>
        /// <param name="currentUserId">Current User Id</param>
        /// <param name="personId">Person Id</param>
        /// <param name="jobId">Job Id</param>
        /// <param name="companyId">Company Id</param>
        /// <param name="companyContactId">Company Contact Id</param>
        /// <param name="startDate">Start Date</param>
        /// <param name="endDate">End Date</param>
        /// <param name="filterText">Text Filter</param>
        /// <param name="includeHistoric">include Historic</param>
        /// <param name="auditSinceDateTime">Audit Since Date Time</param>
        /// <param name="tableId">Table Id</param>
        /// <returns>IInterviewSelectDto</returns>
        string SelectIds(int? currentUserId, int? personId, int? jobId, int? companyId, int? companyContactId, DateTime? startDate, DateTime? endDate, string filterText = null, bool includeHistoric = true, DateTime? auditSinceDateTime = null, int? tableId = null);
        /// <summary>
        /// Get Interview, Job, Submission, Person(Applicant) and Client Data
        /// </summary>
        /// <param name="jobId">Job Id</param>
        /// <param name="personSubmissionId">Person Submission Id</param>
        /// <param name="personId">Person(Applicant) Id</param>
        /// <param name="userId">User Id</param>
        /// <param name="interviewId">Interview Id</param>
        /// <param name="personSubmissionLevelId">Person Submission Level Id</param>
        /// <returns>InterviewDataSelectDto</returns>
        IInterviewDataSelectDto InterviewDataSelect(int? jobId, int? personSubmissionId, int? personId, int userId, int? interviewId, int? personSubmissionLevelId);
        /// <summary>
        /// Select Interview Email Data
        /// </summary>
        /// <param name="interviewId">Interview Id</param>
        /// <returns>InterviewEmailDataSelectDto</returns>
        IInterviewEmailDataSelectDto SelectEmailData(int interviewId);
        /// <summary>
        /// Select interview feedback
        /// </summary>
        /// <param name="tableId">Table Id</param>
        /// <param name="recordId">Record Id</param>
        /// <param name="whereFeedbackExists">Where feedback exists</param>
        /// <param name="isFeedbackContact">Is Feedback to Contact?</param>
        /// <returns>Collection of FeedbackSelectDto</returns>
        IEnumerable<IFeedbackSelectDto> SelectFeedback(int tableId, int recordId, bool whereFeedbackExists = true, bool isFeedbackContact = true);
        /// <summary>
        /// Update feedback
        /// </summary>
        /// <param name="feedback"></param>
        /// <param name="modifiedUserId"></param>
        /// <returns></returns>
        bool UpdateFeedback(IFeedbackSelectDto feedback, int modifiedUserId);
        /// <summary>
        /// Searches interviews by created and modified date ranges and by id lists, for external
        /// callers. The id lists are passed as single strings, and the procedure is left to split
        /// them.
        /// </summary>
        ICollection<IInterviewSelectDto> ApiFromCriteriaSelect(DateTime? createdFromDateTime = null, DateTime? createdToDateTime = null, DateTime? modifiedFromDateTime = null, DateTime? modifiedToDateTime = null, string createdUserIdList = null, string statusIdList = null, string companyIdList = null, bool? includeDraft = false, int? startRow = null, int? endRow = null);
        ICollection<IInterviewSelectDto> Select(int? currentUserId, int? personId, int? jobId, int? companyId, int? companyContactId, DateTime? startDate, DateTime? endDate, int? startRowNumber = null, int? endRowNumber = null, String filterText = null, bool includeHistoric = true, DateTime? auditSinceDateTime = null);
}
}
