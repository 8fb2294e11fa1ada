/*
 * Maps interview records to and from stored procedures. Each public method builds a fresh list of
 * named input parameters from its arguments or a DTO, then hands that list and a procedure name to
 * one of the inherited helpers. The helper is chosen by the shape of the result: ExecuteFirst for
 * one row, Execute for a collection, ExecuteScalar for a single value, and ExecuteNonQuery for a
 * success flag. SelectFirst, Select and SelectIds all call ip_InterviewSelect and differ only in
 * which parameters they send, so that procedure's parameter set serves all three. Insert and
 * Update fill in the arranged time for non-draft interviews without changing the DTO, and Insert
 * writes the returned key back onto the DTO. The class declares no fields, and no call depends on
 * another having been made first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    /// <summary>
    /// Implementation for IInterviewDao
    /// </summary>
    public class InterviewDao : BaseDataAccessObject<IInterviewDto, InterviewDto>, IInterviewDao
    {
        #region Constructors

        /// <summary>
        /// Parameterized Constructor
        /// </summary>
        /// <param name="dataProxy">Data Proxy</param>
        public InterviewDao(IDataProxy dataProxy = null)
            :base(dataProxy)
        {
        }

        #endregion Constructors

        #region Custom Methods

        /// <summary>
        /// Select Interview by Id
        /// </summary>
        /// <param name="id">Id</param>
        /// <param name="currentUserId">CurrentUserId</param>
        /// <returns>IInterviewSelectDto</returns>
        public IInterviewSelectDto SelectFirst(int id, int? currentUserId)
        {
            // Only two parameters are built here: the interview key and the caller's id, which may
            // be null and is passed on unchanged. The filter, paging and IdsOnly parameters that
            // Select and SelectIds send to the same procedure are not added.
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter(name: "Id", value: id, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "CurrentUserId", value: currentUserId, direction: ParameterDirection.Input));
            // ExecuteFirst is given the interface and concrete type as a pair, so the row is built
            // as InterviewSelectDto and returned as IInterviewSelectDto. What comes back when no
            // row matches is up to that helper, so callers should not assume a non-null result.
            return ExecuteFirst<IInterviewSelectDto, InterviewSelectDto>(procedure: "ip_InterviewSelect", parameters: parameters);
        }



        /// <summary>
        /// Select Interviews based upon different criteria
        /// </summary>
        /// <param name="currentUserId">Current User Id</param>
        /// <param name="personId">Person Id</param>
        /// <param name="jobId">Job Id</param>
        /// <param name="companyId">Company Id</param>
        /// <param name="companyContactId">Company Contact Id</param>
        /// <param name="startDate">Start Date</param>
        /// <param name="endDate">End Date</param>
        /// <param name="startRowNumber">Start Row Number</param>
        /// <param name="endRowNumber">End Row number</param>
        /// <param name="filterText">Text Filter</param>
        /// <param name="includeHistoric">include Historic</param>
        /// <param name="auditSinceDateTime">Audit Since Date Time</param>
        /// <returns></returns>
        public ICollection<IInterviewSelectDto> Select(
            int? currentUserId,
            int? personId,
            int? jobId,
            int? companyId,
            int? companyContactId,
            DateTime? startDate,
            DateTime? endDate,
            int? startRowNumber = null,
            int? endRowNumber = null,
            String filterText = null,
            bool includeHistoric = true,
            DateTime? auditSinceDateTime = null)
        {
            // Every filter is added whether or not it has a value, so a null argument still adds
            // its parameter with a null value instead of being skipped. The list therefore always
            // holds the same twelve entries.
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter(name: "CurrentUserId", value: currentUserId, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "PersonId", value: personId, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "JobId", value: jobId, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "CompanyId", value: companyId, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "CompanyContactId", value: companyContactId, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "StartDate", value: startDate, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "EndDate", value: endDate, direction: ParameterDirection.Input));
            // AuditSinceDateTime is the last method argument but is added ahead of the paging
            // pair. Parameter order here does not follow the argument order, so edit by name
            // rather than by position.
            parameters.Add(new DataParameter(name: "AuditSinceDateTime", value: auditSinceDateTime, direction: ParameterDirection.Input));
            // StartRowNumber and EndRowNumber default to null when the caller omits them, and they
            // are still added with null values.
            parameters.Add(new DataParameter(name: "StartRowNumber", value: startRowNumber, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "EndRowNumber", value: endRowNumber, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "FilterText", value: filterText, direction: ParameterDirection.Input));
            // includeHistoric is a non-nullable bool that defaults to true, so this method always
            // sends true or false. The grid methods below take bool? and can send null.
            parameters.Add(new DataParameter(name: "IncludeHistoric", value: includeHistoric, direction: ParameterDirection.Input));

            // This is the same procedure used by SelectFirst and SelectIds. Here the rows come
            // back through Execute as a collection of InterviewSelectDto, exposed as
            // IInterviewSelectDto.
            return Execute<IInterviewSelectDto, InterviewSelectDto>(procedure: "ip_InterviewSelect", parameters: parameters);
        }

        /// <summary>
        /// Every argument is optional. A call with no arguments still sends all ten parameters:
        /// nine of them null and includeDraft as false. The three list filters are single strings,
        /// so their format is left to the caller and the procedure; this method neither splits nor
        /// checks them.
        /// </summary>
        public ICollection<IInterviewSelectDto> ApiFromCriteriaSelect(
            DateTime? createdFromDateTime = null,
            DateTime? createdToDateTime = null,
            DateTime? modifiedFromDateTime = null,
            DateTime? modifiedToDateTime = null,
            String createdUserIdList = null,
            String statusIdList = null,
            String companyIdList = null,
            bool? includeDraft = false,
            int? startRow = null,
            int? endRow = null
            )
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            // These parameter names mix leading capitals and lower case exactly as written. They
            // differ from the names used by the ip_ calls (for example startRow and endRow, not
            // StartRowNumber and EndRowNumber), so keep them in step with
            // api_InterviewFromCriteriaSelect rather than copying them from the other methods.
            parameters.Add(item: new DataParameter(name: "CreatedFromDateTime", value: createdFromDateTime, direction: ParameterDirection.Input));
            parameters.Add(item: new DataParameter(name: "CreatedToDateTime", value: createdToDateTime, direction: ParameterDirection.Input));
            parameters.Add(item: new DataParameter(name: "modifiedFromDateTime", value: modifiedFromDateTime, direction: ParameterDirection.Input));
            parameters.Add(item: new DataParameter(name: "modifiedToDateTime", value: modifiedToDateTime, direction: ParameterDirection.Input));
            parameters.Add(item: new DataParameter(name: "createdUserIdList", value: createdUserIdList, direction: ParameterDirection.Input));
            parameters.Add(item: new DataParameter(name: "statusIdList", value: statusIdList, direction: ParameterDirection.Input));
            parameters.Add(item: new DataParameter(name: "companyIdList", value: companyIdList, direction: ParameterDirection.Input));
            // includeDraft is a bool? that defaults to false. An omitted argument becomes false,
            // but a caller can still pass null explicitly, and null is then sent as the value.
            parameters.Add(item: new DataParameter(name: "includeDraft", value: includeDraft, direction: ParameterDirection.Input));
            parameters.Add(item: new DataParameter(name: "startRow", value: startRow, direction: ParameterDirection.Input));
            parameters.Add(item: new DataParameter(name: "endRow", value: endRow, direction: ParameterDirection.Input));

            // Rows are returned as the same InterviewSelectDto type used by Select, so both
            // procedures feed one DTO shape. A column added to either procedure's output affects a
            // type shared by both.
            return Execute<IInterviewSelectDto, InterviewSelectDto>(procedure: "api_InterviewFromCriteriaSelect", parameters: parameters);
        }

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
        public string SelectIds(
            int? currentUserId,
            int? personId,
            int? jobId,
            int? companyId,
            int? companyContactId,
            DateTime? startDate,
            DateTime? endDate,
            String filterText = null,
            bool includeHistoric = true,
            DateTime? auditSinceDateTime = null,
            int? tableId = null
            )
        {
            // Sends the same filters as Select, but without StartRowNumber and EndRowNumber, and
            // adds TableId and a fixed IdsOnly flag. That makes thirteen parameters in all; a null
            // filter is still added with a null value.
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter(name: "CurrentUserId", value: currentUserId, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "PersonId", value: personId, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "JobId", value: jobId, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "CompanyId", value: companyId, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "CompanyContactId", value: companyContactId, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "StartDate", value: startDate, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "EndDate", value: endDate, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "AuditSinceDateTime", value: auditSinceDateTime, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "FilterText", value: filterText, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "IncludeHistoric", value: includeHistoric, direction: ParameterDirection.Input));
            // tableId defaults to null and is sent as given. Nothing else in this method reads it.
            parameters.Add(new DataParameter(name: "TableId", value: tableId, direction: ParameterDirection.Input));
            // IdsOnly is hard-coded to true, and this is what sets this call apart from Select on
            // the shared ip_InterviewSelect procedure. Without it, the procedure would receive the
            // same request as a Select call with no paging.
            parameters.Add(new DataParameter(name: "IdsOnly", value: true, direction: ParameterDirection.Input));

            // ExecuteScalar<string> returns one string rather than rows, so the ids arrive packed
            // into a single value whose format is set by the procedure. This method returns that
            // string as is, without parsing it.
            return ExecuteScalar<string>(procedure: "ip_InterviewSelect", parameters: parameters);
        }

        #endregion Custom Methods

        #region Manage Methods

        /// <summary>
        /// Insert Interview
        /// </summary>
        /// <param name="dto">Interview Dto</param>
        /// <returns>Indicates success</returns>
        public override bool Insert(IInterviewDto dto)
        
        {
            // Works on a local copy of the nullable value, so the DTO's own ArrangedDateTime is
            // never changed. After Insert returns, dto.ArrangedDateTime is still null even when a
            // time was sent.
            DateTime? arrangedDateTime = dto.ArrangedDateTime;

            // A non-draft interview is always sent with an arranged time. For example, IsDraft
            // false with ArrangedDateTime null sends the current time; IsDraft true with null
            // sends null. An existing value is sent unchanged whatever IsDraft is.
            if (!dto.IsDraft && !arrangedDateTime.HasValue)
            {
                // DateTime.Now is the machine's local time, not UTC, so the stored value depends
                // on the time zone of the process running this code.
                arrangedDateTime = DateTime.Now;
            }


            IList<IDataParameter> parameters = new List<IDataParameter>();
            // Insert sends CreatedUserId in this slot, while Update sends ModifiedUserId and adds
            // Id first. Apart from that, the two lists carry the same fields in the same order, so
            // a new interview column has to be added to both.
            parameters.Add(new DataParameter(name: "RecordStatus", value: dto.RecordStatus, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "CreatedUserId", value: dto.CreatedUserId, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "PersonSubmissionId", value: dto.PersonSubmissionId, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "PersonSubmissionLevelId", value: dto.PersonSubmissionLevelId, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "InterviewDateTime", value: dto.InterviewDateTime, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "Notes", value: dto.Notes, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "ArrangedUserId", value: dto.ArrangedUserId, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "ArrangedDateTime", value: arrangedDateTime, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "SmsSendDateTime", value: dto.SmsSendDateTime, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "Location", value: dto.Location, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "StatusListItemId", value: dto.StatusListItemId, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "ContactPreparation", value: dto.ContactPreparation, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "ApplicantPreparation", value: dto.ApplicantPreparation, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "TypeListItemId", value: dto.TypeListItemId, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "ReminderOptionBefore", value: dto.ReminderOptionBefore, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "ReminderOptionAfter", value: dto.ReminderOptionAfter, direction: ParameterDirection.Input));
            // AddressId is always sent as null, whatever the input. Address details are passed
            // only as the Address and PostCode text values and GeoLocationId.
            parameters.Add(new DataParameter(name: "AddressId", value: null, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "PersonId", value: dto.PersonId, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "Address", value: dto.Address, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "PostCode", value: dto.PostCode, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "GeoLocationId", value: dto.GeoLocationId, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "IsDraft", value: dto.IsDraft, direction: ParameterDirection.Input));

            // The scalar from ip_InterviewInsert is written into dto.Id before success is judged,
            // so the DTO holds the returned value even when it is 0 or negative. For example, 57
            // sets dto.Id to 57 and returns true; 0 sets dto.Id to 0 and returns false.
            dto.Id = ExecuteScalar<int>(procedure: "ip_InterviewInsert", parameters: parameters);
            // Success means a positive key. This method raises no exception of its own on failure,
            // so the return value is its only failure signal.
            return dto.Id > 0;
        }

        /// <summary>
        /// Update Interview
        /// </summary>
        /// <param name="dto">Interview Dto</param>
        /// <returns>Indicates success</returns>
        public override bool Update(IInterviewDto dto)
        {
            // Uses the same defaulting as Insert, and the DTO keeps its null value. As a result,
            // updating the same non-draft DTO several times with no arranged time sends a fresh
            // current time on each call.
            DateTime? arrangedDateTime = dto.ArrangedDateTime;

            if (!dto.IsDraft && !arrangedDateTime.HasValue)
            {
                arrangedDateTime = DateTime.Now;
            }

            IList<IDataParameter> parameters = new List<IDataParameter>();
            // Id picks the row to change and is sent first. Update does not check it, so an Id of
            // 0 is sent as is.
            parameters.Add(new DataParameter(name: "Id", value: dto.Id, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "RecordStatus", value: dto.RecordStatus, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "ModifiedUserId", value: dto.ModifiedUserId, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "PersonSubmissionId", value: dto.PersonSubmissionId, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "PersonSubmissionLevelId", value: dto.PersonSubmissionLevelId, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "InterviewDateTime", value: dto.InterviewDateTime, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "Notes", value: dto.Notes, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "ArrangedUserId", value: dto.ArrangedUserId, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "ArrangedDateTime", value: arrangedDateTime, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "SmsSendDateTime", value: dto.SmsSendDateTime, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "Location", value: dto.Location, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "StatusListItemId", value: dto.StatusListItemId, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "ContactPreparation", value: dto.ContactPreparation, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "ApplicantPreparation", value: dto.ApplicantPreparation, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "TypeListItemId", value: dto.TypeListItemId, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "ReminderOptionBefore", value: dto.ReminderOptionBefore, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "ReminderOptionAfter", value: dto.ReminderOptionAfter, direction: ParameterDirection.Input));
            // As in Insert, AddressId is always sent as null here, regardless of the DTO.
            parameters.Add(new DataParameter(name: "AddressId", value: null, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "PersonId", value: dto.PersonId, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "Address", value: dto.Address, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "PostCode", value: dto.PostCode, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "GeoLocationId", value: dto.GeoLocationId, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "IsDraft", value: dto.IsDraft, direction: ParameterDirection.Input));

            // Returns whatever ExecuteNonQuery reports for ip_InterviewUpdate. Unlike Insert,
            // nothing is written back onto the DTO.
            return ExecuteNonQuery(procedure: "ip_InterviewUpdate", parameters: parameters);
        }

        /// <summary>
        /// Delete Interview
        /// </summary>
        /// <param name="dto">Interview Dto</param>
        /// <returns>Indicates success</returns>
        public override bool Delete(IInterviewDto dto)
        {
            // Only the key is sent and every other DTO field is ignored, so a DTO holding just a
            // valid Id is enough to delete a record.
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter(name: "Id", value: dto.Id, direction: ParameterDirection.Input));

            // The result is the success flag ExecuteNonQuery returns for ip_InterviewDelete.
            return ExecuteNonQuery(procedure: "ip_InterviewDelete", parameters: parameters);
        }
        #endregion Manage Methods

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
        public IInterviewDataSelectDto InterviewDataSelect(int? jobId, int? personSubmissionId,int? personId, int userId, int? interviewId,  int? personSubmissionLevelId)
        {
            // Five values are sent. jobId, personSubmissionId, personId and interviewId may each
            // be null and are passed on unchanged. userId is a plain int, so it always carries a
            // value.
            IList<IDataParameter> parameters = new List<IDataParameter>();           
            parameters.Add(new DataParameter(name: "JobId", value: jobId, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "PersonSubmissionId", value: personSubmissionId, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "PersonId", value: personId, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "UserId", value: userId, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "InterviewId", value: interviewId, direction: ParameterDirection.Input));
            // A single combined row is read through ExecuteFirst and returned as
            // IInterviewDataSelectDto.
            return ExecuteFirst<IInterviewDataSelectDto, InterviewDataSelectDto>(procedure: "ip_InterviewDataSelect", parameters: parameters);
        }

        /// <summary>
        /// Select Interview Email Data
        /// </summary>
        /// <param name="interviewId">Interview Id</param>
        /// <returns>InterviewEmailDataSelectDto</returns>
        public IInterviewEmailDataSelectDto SelectEmailData(int interviewId)
        {
            // The procedure receives the interview key under the name Id, not InterviewId, so keep
            // that name if this parameter is changed.
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter(name: "Id", value: interviewId, direction: ParameterDirection.Input));
            // Only the first row is taken, and it is returned as IInterviewEmailDataSelectDto.
            return ExecuteFirst<IInterviewEmailDataSelectDto, InterviewEmailDataSelectDto>(procedure: "ip_InterviewEmailConfirmationDataSelect", parameters: parameters);
        }

        /// <summary>
        /// Select interview feedback
        /// </summary>
        /// <param name="tableId">Table Id</param>
        /// <param name="recordId">Record Id</param>
        /// <param name="whereFeedbackExists">Where feedback exists</param>
        /// <param name="isFeedbackContact">Is Feedback to Contact?</param>
        /// <returns>Collection of FeedbackSelectDto</returns>
        public IEnumerable<IFeedbackSelectDto> SelectFeedback(int tableId, int recordId, bool whereFeedbackExists = true, bool isFeedbackContact = true)
        {
            // tableId and recordId are plain ints and are always sent. The two flags default to
            // true, so leaving either one out sends true for it.
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter(name: "TableId", value: tableId, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "RecordId", value: recordId, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "WhereFeedbackExists", value: whereFeedbackExists, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "IsFeedbackContact", value: isFeedbackContact, direction: ParameterDirection.Input));

            // Execute returns rows typed as IFeedbackSelectDto, but the method declares
            // IEnumerable. Callers working from the declared type therefore get no Count or Add
            // without casting.
            return Execute<IFeedbackSelectDto, FeedbackSelectDto>(procedure: "ip_InterviewFeedbackSelect", parameters: parameters);
        }

        /// <summary>
        /// Update feedback
        /// </summary>
        /// <param name="feedback"></param>
        /// <param name="modifiedUserId"></param>
        /// <returns></returns>
        public bool UpdateFeedback(IFeedbackSelectDto feedback, int modifiedUserId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            // The interview key comes from feedback.SourceRecordId, not from a separate argument,
            // so that property must hold the interview's id before this call.
            parameters.Add(new DataParameter(name: "InterviewId", value: feedback.SourceRecordId, direction: ParameterDirection.Input));
            // The modifying user is a separate argument rather than a DTO field. The same feedback
            // object can therefore be saved under whatever user id the caller passes.
            parameters.Add(new DataParameter(name: "ModifiedUserId", value: modifiedUserId, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "FeedbackCompanyContactId", value: feedback.FeedbackCompanyContactId, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "ContactFeedbackRating", value: feedback.ContactFeedbackRating, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "ApplicantFeedbackRating", value: feedback.ApplicantFeedbackRating, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "ApplicantFeedback", value: feedback.ApplicantFeedback, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "ContactFeedback", value: feedback.ContactFeedback, direction: ParameterDirection.Input));

            // Returns ExecuteNonQuery's flag. Only the contact id, the two ratings and the two
            // feedback texts are sent, so any other value set on the DTO is not saved by this
            // call.
            return ExecuteNonQuery(procedure: "ip_InterviewFeedbackUpdate", parameters: parameters);
        }

        // Interview Grids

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
        public ICollection<IInterviewSelectDto> SelectInterviewCompanyContact(
            int? currentUserId,
            int companyContactId,
            DateTime? startDate,
            DateTime? endDate,
            int? startRowNumber,
            int? endRowNumber,
            bool? includeHistoric
            )
        {
            // Unlike Select, every argument of this grid method is required. companyContactId is a
            // plain int and is always sent; the nullable dates, paging values and includeHistoric
            // (a bool?) are passed on unchanged, so null can be sent for each.
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter(name: "CurrentUserId", value: currentUserId, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "CompanyContactId", value: companyContactId, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "StartDate", value: startDate, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "EndDate", value: endDate, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "StartRowNumber", value: startRowNumber, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "EndRowNumber", value: endRowNumber, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "IncludeHistoric", value: includeHistoric, direction: ParameterDirection.Input));

            // Uses its own procedure, ip_InterviewCompanyContactSelect, rather than the shared
            // ip_InterviewSelect, so changes to Select's parameters do not reach this grid.
            return Execute<IInterviewSelectDto, InterviewSelectDto>(procedure: "ip_InterviewCompanyContactSelect", parameters: parameters);
        }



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
        public ICollection<IInterviewSelectDto> SelectInterviewCompany(
            int? currentUserId,
            int companyId,
            DateTime? startDate,
            DateTime? endDate,
            int? startRowNumber,
            int? endRowNumber,
            bool? includeHistoric
            )
        {
            // Has the same seven-parameter shape as the contact grid, with CompanyId in place of
            // CompanyContactId. Nullable arguments, including includeHistoric, are sent as given.
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter(name: "CurrentUserId", value: currentUserId, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "CompanyId", value: companyId, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "StartDate", value: startDate, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "EndDate", value: endDate, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "StartRowNumber", value: startRowNumber, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "EndRowNumber", value: endRowNumber, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "IncludeHistoric", value: includeHistoric, direction: ParameterDirection.Input));

            // Reads from ip_InterviewCompanySelect into the shared InterviewSelectDto type.
            return Execute<IInterviewSelectDto, InterviewSelectDto>(procedure: "ip_InterviewCompanySelect", parameters: parameters);
        }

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
        public ICollection<IInterviewSelectDto> SelectInterviewApplicant(
            int? currentUserId,
            int personId,
            DateTime? startDate,
            DateTime? endDate,
            int? startRowNumber,
            int? endRowNumber,
            bool? includeHistoric
            )
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            // PersonId is added before CurrentUserId, the reverse of the company and contact
            // grids. The seven parameter names otherwise follow the same pattern.
            parameters.Add(new DataParameter(name: "PersonId", value: personId, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "CurrentUserId", value: currentUserId, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "StartDate", value: startDate, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "EndDate", value: endDate, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "StartRowNumber", value: startRowNumber, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "EndRowNumber", value: endRowNumber, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "IncludeHistoric", value: includeHistoric, direction: ParameterDirection.Input));

            // Rows from ip_InterviewApplicantSelect are returned as IInterviewSelectDto, the same
            // type the other grids use.
            return Execute<IInterviewSelectDto, InterviewSelectDto>(procedure: "ip_InterviewApplicantSelect", parameters: parameters);
        }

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
        public ICollection<IInterviewSelectDto> SelectInterviewJob(
            int? currentUserId,
            int jobId,
            DateTime? startDate,
            DateTime? endDate,
            int? startRowNumber,
            int? endRowNumber,
            bool? includeHistoric
            )
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            // Same seven-parameter shape keyed by JobId, which is a plain int and always sent. As
            // in the applicant grid, the key comes before CurrentUserId.
            parameters.Add(new DataParameter(name: "JobId", value: jobId, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "CurrentUserId", value: currentUserId, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "StartDate", value: startDate, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "EndDate", value: endDate, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "StartRowNumber", value: startRowNumber, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "EndRowNumber", value: endRowNumber, direction: ParameterDirection.Input));
            parameters.Add(new DataParameter(name: "IncludeHistoric", value: includeHistoric, direction: ParameterDirection.Input));

            // Reads from ip_InterviewJobSelect, a procedure separate from the company, contact and
            // applicant grids.
            return Execute<IInterviewSelectDto, InterviewSelectDto>(procedure: "ip_InterviewJobSelect", parameters: parameters);
        }

    }
}
