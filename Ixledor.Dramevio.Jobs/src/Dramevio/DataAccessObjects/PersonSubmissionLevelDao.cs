/*
 * Reads and writes person submission levels by calling stored procedures, and adds no logic of its
 * own beyond building parameters. Each method builds a list of named input parameters and passes
 * it to one of the base class helpers: Execute for a collection of mapped rows, ExecuteFirst for a
 * single row, ExecuteScalar for a single value and ExecuteNonQuery for writes that report a bool.
 * Several read methods share ip_PersonSubmissionLevelSelect and differ only in which parameters
 * they send; the Ids variants add IdsOnly set to true and read the result back as one string. The
 * two marketed methods take the user id from the static UserProxy at call time, so a current user
 * must be available before they run. The class keeps no fields, so calls do not depend on each
 * other and need no set order.
 */
using System.Collections.Generic;
using System.Data;
using static Ixledor.Common.BusinessObjects.StaticUserProxy;
using Ixledor.Common.DataProxies;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    /// <summary>
    /// The first type argument is the DTO interface that callers see and the second is the concrete
    /// DTO class, so each row is typed as the interface while the base works with the concrete
    /// class.
    /// </summary>
    public class PersonSubmissionLevelDao : Ixledor.Common.DataProxies.BaseDataAccessObject<IPersonSubmissionLevelDto, PersonSubmissionLevelDto>, IPersonSubmissionLevelDao
    {
        #region Constructors
        /// <summary>
        /// The optional proxy goes straight to the base constructor, and this class adds no setup,
        /// so a null argument is handled only by whatever the base does with it.
        /// </summary>
        public PersonSubmissionLevelDao(Ixledor.Common.Interfaces.DataAccessObjects.IDataProxy dataProxy = null)
            : base(dataProxy) { }
        #endregion Constructors

        #region Select Methods
        /// <summary>
        /// Looks up one level by its id through the shared select procedure and keeps only the
        /// first row ExecuteFirst returns. CurrentUserId is nullable and is sent as given.
        /// </summary>
        public IPersonSubmissionLevelSelectDto SelectFirst(int id, int? currentUserId)
        {
            // Only Id and CurrentUserId are sent here, while other callers of the same procedure
            // send filters such as JobId or TableId. The procedure therefore has to cope with any
            // parameter being absent.
            IList<IDataParameter> parms = new List<IDataParameter>
                                              {
                                                  new DataParameter("Id", id, ParameterDirection.Input),
                                                  new DataParameter("CurrentUserId", currentUserId, ParameterDirection.Input)
                                              };
            // The same procedure name appears in four methods, so a change to its signature on the
            // database side affects SelectFirst, Select, SelectByRecordTableId,
            // SelectIdsByRecordTableId and SelectByJobPersonAndSubmissionLevel together.
            return ExecuteFirst<IPersonSubmissionLevelSelectDto, PersonSubmissionLevelSelectDto>("ip_PersonSubmissionLevelSelect", parms,
                                                       CommandType.StoredProcedure);
        }

        /// <summary>
        /// Returns every row that matches the given filters. All five arguments are nullable and
        /// each one is forwarded unchanged, so the caller chooses the combination, for example only
        /// jobId with the rest null.
        /// </summary>
        public ICollection<IPersonSubmissionLevelSelectDto> Select(int? currentUserId, int? personSubmissionId, int? jobId, int? personId, int? companyContactId)
        {
            // No IdsOnly parameter is added here, unlike the Ids methods, so full rows come back
            // and are mapped into PersonSubmissionLevelSelectDto objects.
            IList<IDataParameter> parms = new List<IDataParameter>
                                              {
                                                  new DataParameter("CurrentUserId", currentUserId, ParameterDirection.Input),
                                                  new DataParameter("PersonSubmissionId", personSubmissionId, ParameterDirection.Input),
                                                  new DataParameter("JobId", jobId, ParameterDirection.Input),
                                                  new DataParameter("PersonId", personId, ParameterDirection.Input),
                                                  new DataParameter("CompanyContactId", companyContactId, ParameterDirection.Input)
                                              };
            return Execute<IPersonSubmissionLevelSelectDto, PersonSubmissionLevelSelectDto>("ip_PersonSubmissionLevelSelect", parms,
                                                       CommandType.StoredProcedure);
        }

        /// <summary>
        /// Returns one page of marketed levels for a source record. StartRow and EndRow are passed
        /// through as given; the page bounds are applied by the procedure, not by this method.
        /// </summary>
        public ICollection<IPersonSubmissionLevelSelectDto> SelectMarketed(int sourceTableId, int sourceRecordId, int startRow, int endRow)
        {
            // The user id is not an argument. It is read from UserProxy.User.Id when the list is
            // built, so the result depends on the current user and the call needs UserProxy.User
            // to be set.
            IList<IDataParameter> parms = new List<IDataParameter>
                                              {
                                                  new DataParameter("SourceTableId", sourceTableId, ParameterDirection.Input),
                                                  new DataParameter("SourceRecordId", sourceRecordId, ParameterDirection.Input),
                                                  new DataParameter("StartRow", startRow, ParameterDirection.Input),
                                                  new DataParameter("EndRow", endRow, ParameterDirection.Input),
                                                  new DataParameter("UserId", UserProxy.User.Id, ParameterDirection.Input)
                                              };
            return Execute<IPersonSubmissionLevelSelectDto, PersonSubmissionLevelSelectDto>("ip_PersonSubmissionLevelMarketedSelect", parms,
                                                       CommandType.StoredProcedure);
        }

        /// <summary>
        /// Uses the same procedure as SelectMarketed but sends IdsOnly as true and no paging
        /// bounds, so the whole set is covered and the answer is read as one string rather than as
        /// rows.
        /// </summary>
        public string SelectMarketedIds(int sourceTableId, int sourceRecordId)
        {
            // Apart from the missing StartRow and EndRow and the added IdsOnly flag, this list
            // matches SelectMarketed, including the UserId taken from UserProxy.
            IList<IDataParameter> parms = new List<IDataParameter>
                                              {
                                                  new DataParameter("SourceTableId", sourceTableId, ParameterDirection.Input),
                                                  new DataParameter("SourceRecordId", sourceRecordId, ParameterDirection.Input),
                                                  new DataParameter("IdsOnly", true, ParameterDirection.Input),
                                                  new DataParameter("UserId", UserProxy.User.Id, ParameterDirection.Input)
                                              };
            // ExecuteScalar reads a single value, so the ids-only output of the procedure has to
            // come back as one string value and not as a set of rows.
            return ExecuteScalar<string>("ip_PersonSubmissionLevelMarketedSelect", parms, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Lists the levels linked to one record, found by table id and record id, with optional
        /// paging and text filtering. The three include flags default to true, so a call that gives
        /// only the required arguments gets historic, actioned and marketed entries together.
        /// </summary>
        public ICollection<IPersonSubmissionLevelSelectDto> SelectByRecordTableId(int? currentUserId, int tableId, int recordId, int? submissionLevel, bool liveOnly,
                                                                                  int? startRowNumber = null, int? endRowNumber = null, string filterText = null, bool includeHistoric = true,
                                                                                  bool includeActioned = true, bool includeMarketed = true)
        {
            // The nullable row numbers and filter text are sent even when left at null, so the
            // procedure always receives all eleven parameters from this method.
            IList<IDataParameter> parms = new List<IDataParameter>
                                              {
                                                  new DataParameter("CurrentUserId", currentUserId, ParameterDirection.Input),
                                                  new DataParameter("TableId", tableId, ParameterDirection.Input),
                                                  new DataParameter("RecordId", recordId, ParameterDirection.Input),
                                                  new DataParameter("SubmissionLevel", submissionLevel, ParameterDirection.Input),
                                                  new DataParameter("LiveOnly", liveOnly, ParameterDirection.Input),
                                                  new DataParameter("StartRowNumber", startRowNumber, ParameterDirection.Input),
                                                  new DataParameter("EndRowNumber", endRowNumber, ParameterDirection.Input),
                                                  new DataParameter("FilterText", filterText, ParameterDirection.Input),
                                                  new DataParameter("IncludeHistoric", includeHistoric, ParameterDirection.Input),
                                                  new DataParameter("IncludeActioned", includeActioned, ParameterDirection.Input),
                                                  new DataParameter("IncludeMarketed", includeMarketed, ParameterDirection.Input)
                                              };
            return Execute<IPersonSubmissionLevelSelectDto, PersonSubmissionLevelSelectDto>("ip_PersonSubmissionLevelSelect", parms,
                                                       CommandType.StoredProcedure);
        }

        /// <summary>
        /// Returns the ids for the same record and filters as SelectByRecordTableId, as one string.
        /// The row-number parameters are left out, so the ids cover every matching row rather than
        /// one page.
        /// </summary>
        public string SelectIdsByRecordTableId(int? currentUserId, int tableId, int recordId, int? submissionLevel, bool liveOnly, string filterText = null,
                                               bool includeHistoric = true, bool includeActioned = true, bool includeMarketed = true)
        {
            // This list must stay in step with the one in SelectByRecordTableId, apart from the
            // row numbers and the trailing IdsOnly flag. If a filter is added to only one of them,
            // the ids would be chosen by different rules than the rows.
            IList<IDataParameter> parms = new List<IDataParameter>
                                              {
                                                  new DataParameter("CurrentUserId", currentUserId, ParameterDirection.Input),
                                                  new DataParameter("TableId", tableId, ParameterDirection.Input),
                                                  new DataParameter("RecordId", recordId, ParameterDirection.Input),
                                                  new DataParameter("SubmissionLevel", submissionLevel, ParameterDirection.Input),
                                                  new DataParameter("LiveOnly", liveOnly, ParameterDirection.Input),
                                                  new DataParameter("FilterText", filterText, ParameterDirection.Input),
                                                  new DataParameter("IncludeHistoric", includeHistoric, ParameterDirection.Input),
                                                  new DataParameter("IncludeActioned", includeActioned, ParameterDirection.Input),
                                                  new DataParameter("IncludeMarketed", includeMarketed, ParameterDirection.Input),
                                                  new DataParameter("IdsOnly", true, ParameterDirection.Input)
                                              };
            // As with SelectMarketedIds, the procedure's ids-only result is read through
            // ExecuteScalar<string>.
            return ExecuteScalar<string>("ip_PersonSubmissionLevelSelect", parms, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Finds the level of one person on one job at one submission level. The result is the
        /// first row of the shared select procedure, so if several rows match, only one is
        /// returned.
        /// </summary>
        public IPersonSubmissionLevelSelectDto SelectByJobPersonAndSubmissionLevel(int? currentUserId, int jobId, int personId, int submissionLevel)
        {
            // Every argument except currentUserId is a plain int here, so all four filters always
            // carry a value, unlike Select, where they may be null.
            IList<IDataParameter> parms = new List<IDataParameter>
                                              {
                                                  new DataParameter("CurrentUserId", currentUserId, ParameterDirection.Input),
                                                  new DataParameter("PersonId", personId, ParameterDirection.Input),
                                                  new DataParameter("JobId", jobId, ParameterDirection.Input),
                                                  new DataParameter("SubmissionLevel", submissionLevel, ParameterDirection.Input)
                                              };
            return ExecuteFirst<IPersonSubmissionLevelSelectDto, PersonSubmissionLevelSelectDto>("ip_PersonSubmissionLevelSelect", parms,
                                                       CommandType.StoredProcedure);
        }

        /// <summary>
        /// Returns summary figures for one record, found by table id and record id. It uses a
        /// separate procedure and maps rows into PersonSubmissionLevelStatisticsSelectDto instead
        /// of the select DTO.
        /// </summary>
        public ICollection<IPersonSubmissionLevelStatisticsSelectDto> GetStatistics(int tableId, int recordId)
        {
            // No current user id is sent, so unlike the select methods this call does not pass the
            // caller's identity to the procedure.
            IList<IDataParameter> parms = new List<IDataParameter>
                                              {
                                                  new DataParameter("TableId", tableId, ParameterDirection.Input),
                                                  new DataParameter("RecordId", recordId, ParameterDirection.Input),
                                              };
            return Execute<IPersonSubmissionLevelStatisticsSelectDto, PersonSubmissionLevelStatisticsSelectDto>("ip_PersonSubmissionLevelStatisticsSelect",
                                                       parms, CommandType.StoredProcedure);
        }
        #endregion Select Methods

        #region CRUD Methods
        /// <summary>
        /// Adds a new level and writes the new id back into the passed DTO. It returns true only
        /// when that id is above zero, since default(int) is 0.
        /// </summary>
        public override bool Insert(IPersonSubmissionLevelDto dto)
        {
            // Only these five fields go to the insert procedure, so any other value set on the DTO
            // is not stored by this call.
            IList<IDataParameter> parms = new List<IDataParameter>
                                              {
                                                  new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
                                                  new DataParameter("PersonSubmissionId", dto.PersonSubmissionId, ParameterDirection.Input),
                                                  new DataParameter("RecordType", dto.RecordType, ParameterDirection.Input),
                                                  new DataParameter("Notes", dto.Notes, ParameterDirection.Input),
                                                  new DataParameter("StatusListItemId", dto.StatusListItemId, ParameterDirection.Input)
                                              };
            // The DTO is changed even when the insert fails. For example, if the procedure returns
            // 42, dto.Id becomes 42 and the method returns true; if it returns 0, dto.Id is
            // overwritten with 0 and the method returns false.
            dto.Id = ExecuteScalar<int>("ip_PersonSubmissionLevelInsert", parms, CommandType.StoredProcedure);
            return (dto.Id > default(int));
        }
        /// <summary>
        /// Updates an existing level by id and returns the bool that ExecuteNonQuery reports.
        /// </summary>
        public override bool Update(IPersonSubmissionLevelDto dto)
        {
            // PersonSubmissionId, RecordType and CreatedUserId are not sent, so they cannot be
            // changed through this method; only record status, notes, status item and the
            // modifying user can be.
            IList<IDataParameter> parms = new List<IDataParameter>
                                              {
                                                  new DataParameter("Id", dto.Id, ParameterDirection.Input),
                                                  new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
                                                  new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
                                                  new DataParameter("Notes", dto.Notes, ParameterDirection.Input),
                                                  new DataParameter("StatusListItemId", dto.StatusListItemId, ParameterDirection.Input),
                                              };

            return ExecuteNonQuery("ip_PersonSubmissionLevelUpdate", parms,
                                   CommandType.StoredProcedure);
        }
        /// <summary>
        /// Deletes by id alone, so the other fields of the passed DTO do not matter here.
        /// </summary>
        public override bool Delete(IPersonSubmissionLevelDto dto)
        {
            IList<IDataParameter> parms = new List<IDataParameter>
                                              {
                                                  new DataParameter("Id", dto.Id, ParameterDirection.Input)
                                              };
            return ExecuteNonQuery("ip_PersonSubmissionLevelDelete", parms,
                                   CommandType.StoredProcedure);
        }
        #endregion CRUD Methods

        #region Custom Methods
        /// <summary>
        /// Writes a full submission in one procedure call, covering job, person, contact, level,
        /// payment, source links, posting, reminder and document data. It returns the procedure's
        /// scalar int as it is, with no above-zero check like Insert has, so the caller must decide
        /// what a returned value means.
        /// </summary>
        public int SuperInsert(int createdUserId, System.DateTime? createdDateTime, int? jobId, int personId, int contactId, int submissionLevel, System.DateTime? suppliedDateTime,
                                          int? suppliedByRecordId, int? suppliedByTableId, decimal? payment, byte? paymentInterval, string jobTitle, string notes, string levelNotes,
                                          decimal? likelihood, System.DateTime? startDate, System.DateTime? endDate, int? recordSourceId,
                                          int? sourceTableId, int? sourceRecordId, System.DateTime? sourceLinkedOnDate, int? mediaChannelListItemId, int? cvMarketingEventId, int statusListItemId, 
                                          System.DateTime? postedDateTime, int? postedByUserId, byte? sendMethod, int? mainRecipientCompanyContactId, byte? status, int? targetTableId, byte? postingType,
                                          System.DateTime? reminderDateTime, byte? reminderOption, byte documentEncryptionVersion, byte documentCompressionVersion, string recipientRecordLinkXmlData, string documentXmlData, int? documentId)
        {
            // All 38 arguments are forwarded, but in a different order from the signature. For
            // example, CvMarketingEventId and DocumentId come before RecordSourceId here. A new
            // argument must be added both to the signature and to this list, and the name must
            // match the procedure's parameter.
            IList<IDataParameter> parms = new List<IDataParameter>
                                              {
                                                  new DataParameter("CreatedUserId", createdUserId, ParameterDirection.Input),
                                                  new DataParameter("CreatedDateTime", createdDateTime, ParameterDirection.Input),
                                                  new DataParameter("JobId", jobId, ParameterDirection.Input),
                                                  new DataParameter("PersonId", personId, ParameterDirection.Input),
                                                  new DataParameter("ContactId", contactId, ParameterDirection.Input),
                                                  new DataParameter("SubmissionLevel", submissionLevel, ParameterDirection.Input),
                                                  new DataParameter("SuppliedDateTime", suppliedDateTime, ParameterDirection.Input),
                                                  new DataParameter("SuppliedByRecordId", suppliedByRecordId, ParameterDirection.Input),
                                                  new DataParameter("SuppliedByTableId", suppliedByTableId, ParameterDirection.Input),
                                                  new DataParameter("Payment", payment, ParameterDirection.Input),
                                                  new DataParameter("PaymentInterval", paymentInterval, ParameterDirection.Input),
                                                  new DataParameter("JobTitle", jobTitle, ParameterDirection.Input),
                                                  new DataParameter("Notes", notes, ParameterDirection.Input),
                                                  new DataParameter("LevelNotes", levelNotes, ParameterDirection.Input),
                                                  new DataParameter("Likelihood", likelihood, ParameterDirection.Input),
                                                  new DataParameter("StartDate", startDate, ParameterDirection.Input),
                                                  new DataParameter("EndDate", endDate, ParameterDirection.Input),
                                                  new DataParameter("CvMarketingEventId", cvMarketingEventId, ParameterDirection.Input),
                                                  new DataParameter("StatusListItemId", statusListItemId, ParameterDirection.Input),
                                                  new DataParameter("PostedDateTime", postedDateTime, ParameterDirection.Input),
                                                  new DataParameter("PostedByUserId", postedByUserId, ParameterDirection.Input),
                                                  new DataParameter("SendMethod", sendMethod, ParameterDirection.Input),
                                                  new DataParameter("MainRecipientCompanyContactId", mainRecipientCompanyContactId, ParameterDirection.Input),
                                                  new DataParameter("Status", status, ParameterDirection.Input),
                                                  new DataParameter("TargetTableId", targetTableId, ParameterDirection.Input),
                                                  new DataParameter("PostingType", postingType, ParameterDirection.Input),
                                                  new DataParameter("ReminderDateTime", reminderDateTime, ParameterDirection.Input),
                                                  new DataParameter("ReminderOption", reminderOption, ParameterDirection.Input),
                                                  new DataParameter("DocumentEncryptionVersion", documentEncryptionVersion, ParameterDirection.Input),
                                                  new DataParameter("DocumentCompressionVersion", documentCompressionVersion, ParameterDirection.Input),
                                                  new DataParameter("DocumentId", documentId, ParameterDirection.Input),
                                                  new DataParameter("RecordSourceId", recordSourceId, ParameterDirection.Input),
                                                  new DataParameter("SourceTableId", sourceTableId, ParameterDirection.Input),
                                                  new DataParameter("SourceRecordId", sourceRecordId, ParameterDirection.Input),
                                                  new DataParameter("SourceLinkedOnDate", sourceLinkedOnDate, ParameterDirection.Input),
                                                  new DataParameter("MediaChannelListItemId", mediaChannelListItemId, ParameterDirection.Input),
                                                  new DataParameter("RecipientRecordLinkXmlData", recipientRecordLinkXmlData, ParameterDirection.Input),
                                                  new DataParameter("DocumentXmlData", documentXmlData, ParameterDirection.Input)
                                              };
            // Unlike the Level procedures above, this calls ip_PersonSubmissionSuperInsert. Apart
            // from the parameter names, nothing here shows which tables it writes.
            return ExecuteScalar<int>("ip_PersonSubmissionSuperInsert", parms, CommandType.StoredProcedure);
        }

        /// <summary>
        /// A narrower update that changes only the status item and modifying user of one level.
        /// Unlike Update, it does not send RecordStatus or Notes, so it can be used without a
        /// loaded DTO.
        /// </summary>
        public bool UpdateStatus(int id, int modifiedUserId, int statusListItemId)
        {
            // Only these three values go to the status procedure, and the Id must already exist
            // for the change to have anything to act on.
            IList<IDataParameter> parms = new List<IDataParameter>
                                              {
                                                  new DataParameter("Id", id, ParameterDirection.Input),
                                                  new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
                                                  new DataParameter("StatusListItemId", statusListItemId, ParameterDirection.Input),
                                              };

            // The bool result comes straight from ExecuteNonQuery, with no extra check here.
            return ExecuteNonQuery("ip_PersonSubmissionLevelStatusUpdate", parms,
                       CommandType.StoredProcedure);
        }

        /// <summary>
        /// Checks whether a level of the given record type exists for a job and person, reading the
        /// answer as a single bool value.
        /// </summary>
        public bool Exists(int jobId, int personId, int submissionLevelRecordType)
        {
            // The argument is sent as SubmissionLevelRecordType, not SubmissionLevel, so it must
            // match what the exists procedure expects.
            IList<IDataParameter> parms = new List<IDataParameter>
                                              {
                                                  new DataParameter("JobId", jobId, ParameterDirection.Input),
                                                  new DataParameter("PersonId", personId, ParameterDirection.Input),
                                                  new DataParameter("SubmissionLevelRecordType", submissionLevelRecordType, ParameterDirection.Input),
                                              };

            // ExecuteScalar<bool> means the procedure must return one value that can be read as a
            // bool.
            return ExecuteScalar<bool>("ip_PersonSubmissionLevelExistsSelect", parms, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Lists the levels on one job through a separate basic procedure, with a lower level bound
        /// and an option to leave out inactive rows.
        /// </summary>
        public ICollection<IPersonSubmissionLevelSelectDto> SelectBasicByJobId(int jobId, int minimumLevel, bool isActiveOnly)
        {
            // jobId and minimumLevel are plain ints and isActiveOnly is a bool, so all three
            // parameters always carry a value.
            IList<IDataParameter> parms = new List<IDataParameter>
                                              {
                                                  new DataParameter("JobId", jobId, ParameterDirection.Input),
                                                  new DataParameter("FromLevel", minimumLevel, ParameterDirection.Input),
                                                  new DataParameter("ExcludeInactive", isActiveOnly, ParameterDirection.Input)
                                              };
            // minimumLevel is sent as FromLevel and isActiveOnly as ExcludeInactive, so renaming
            // either side means changing both.
            return Execute<IPersonSubmissionLevelSelectDto, PersonSubmissionLevelSelectDto>("ip_PersonSubmissionLevelBasicSelect", parms,
                                                       CommandType.StoredProcedure);
        }

        #endregion Custom Methods
	}
}
