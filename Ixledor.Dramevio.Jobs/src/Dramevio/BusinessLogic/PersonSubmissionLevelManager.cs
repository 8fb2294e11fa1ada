using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Common.DataProxies.Helpers;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Attributes;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Exceptions;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.MediaAdvertising.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Validators;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    ///     Person Submission Level Manager class
    /// </summary>
    public class PersonSubmissionLevelManager :
        BaseBusinessObjectManager
        <
            IPersonSubmissionLevel,
            PersonSubmissionLevel,
            IPersonSubmissionLevelSelectDto,
            IPersonSubmissionLevelDto
        >, IPersonSubmissionLevelManager
    {
        /// <summary>
        /// Kept as the interface type so the manager can call DAO members that the base class does
        /// not expose; it is the same instance passed to the base constructor.
        /// </summary>
        private readonly IPersonSubmissionLevelDao _dao;

        /// <summary>
        ///     Person Submission Level Manager Constructor
        /// </summary>
        public PersonSubmissionLevelManager()
            : this(new PersonSubmissionLevelDao(), new PersonSubmissionLevelAdaptor())
        {
        }

        /// <summary>
        ///     Person Submission Level Manager Constructor
        /// </summary>
        /// <param name="dataProxy">Data Proxy</param>
        /// <param name="managerOptionMode">manager Option Mode</param>
        public PersonSubmissionLevelManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new PersonSubmissionLevelDao(dataProxy), new PersonSubmissionLevelAdaptor(), managerOptionMode)
        {
        }

        /// <summary>
        ///     Person Submission Level Manager Constructor
        /// </summary>
        /// <param name="userProxy">User Proxy</param>
        /// <param name="dataProxy">Data Proxy</param>
        /// <param name="managerOptionMode">manager Option Mode</param>
        public PersonSubmissionLevelManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new PersonSubmissionLevelDao(dataProxy), new PersonSubmissionLevelAdaptor(), managerOptionMode, userProxy)
        {
        }

        /// <summary>
        ///     Person Submission Level Manager Constructor
        /// </summary>
        /// <param name="dao">DAO</param>
        /// <param name="adaptor">Adaptor</param>
        /// <param name="managerOptionMode">manager Option Mode</param>
        /// <param name="userProxy">User Proxy</param>
        public PersonSubmissionLevelManager(
            IPersonSubmissionLevelDao dao,
            ICommonWorkspaceAdaptor<IPersonSubmissionLevel, IPersonSubmissionLevelSelectDto, IPersonSubmissionLevelDto> adaptor = null,
            ManagerOptionMode? managerOptionMode = null,
            IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            // The base holds the same DAO, so queries here and the base's commit path share one
            // data proxy.
            _dao = dao;
            // Tags this manager's records with their table id; set after the base constructor, so
            // base constructor code cannot rely on it.
            TableId = (int)DramevioTableId.PersonSubmissionLevel;
        }

        /// <summary>
        ///     Select records by Id
        /// </summary>
        /// <param name="id">Id</param>
        /// <param name="currentUserId">The security user Id performing this process</param>
        /// <returns>
        ///     Returns a list of records as a collection of <see cref="IPersonSubmissionLevel" />
        ///     objects
        /// </returns>
        public IPersonSubmissionLevel SelectFirst(int id, int? currentUserId)
        {
            // Passes no paging or filter, only the id, so a null user id gives the DAO an unscoped
            // lookup; ReloadById relies on this.
            return RunToAdaptor(() => _dao.SelectFirst(id, currentUserId));
        }

        /// <summary>
        ///     Select records
        /// </summary>
        /// <param name="personSubmissionId">Id</param>
        /// <param name="currentUserId">The security user Id performing this process</param>
        /// <returns>
        ///     Returns a list of records as a collection of <see cref="IPersonSubmissionLevel" />
        ///     objects
        /// </returns>
        public ICollection<IPersonSubmissionLevel> Select(int? personSubmissionId, int? currentUserId)
        {
            // The DAO takes the user id first and the submission id second, the reverse of this
            // method's parameter order; keep the order when editing either side.
            return RunToListAdaptor(() => _dao.Select(currentUserId, personSubmissionId));
        }

        /// <summary>
        ///     Select records
        /// </summary>
        /// <param name="sourceTableId">Source Record's Table Id</param>
        /// <param name="sourceRecordId">Source Record's Id</param>
        /// <param name="startRow">Start row</param>
        /// <param name="endRow">End row</param>
        /// <returns>
        ///     Returns a list of records as a collection of <see cref="IPersonSubmissionLevel" />
        ///     objects
        /// </returns>
        public ICollection<IPersonSubmissionLevel> SelectMarketed(DramevioTableId sourceTableId, int sourceRecordId, int startRow, int endRow)
        {
            // Marketed rows are read-only results, so updates are switched off on this manager
            // before loading them; later commits through the same instance are affected.
            DisableUpdates();

            // startRow and endRow are passed through unchanged, so their base and inclusiveness
            // follow the DAO.
            return RunToListAdaptor(() => _dao.SelectMarketed((int)sourceTableId, sourceRecordId, startRow, endRow));
        }

        /// <summary>
        ///     Select ids of marketed records
        /// </summary>
        /// <param name="sourceTableId">Source Record's Table Id</param>
        /// <param name="sourceRecordId">Source Record's Id</param>
        /// <returns>
        ///     Returns a list of ids
        /// </returns>
        public ICollection<int> SelectMarketedIds(DramevioTableId sourceTableId, int sourceRecordId)
        {
            // Switches updates off as SelectMarketed does, even though only ids come back and no
            // items are added.
            DisableUpdates();

            var result = _dao.SelectMarketedIds((int)sourceTableId, sourceRecordId);
            // A null result from the DAO gives null rather than an empty list, so callers must
            // check for null.
            if (result == null) return null;

            // The DAO returns the ids as XML, which is parsed here into ints.
            return XmlDataHelper.GetValueList<int>(result);
        }

        /// <summary>
        ///     Select records
        /// </summary>
        /// <param name="currentUserId">Current User Id</param>
        /// <param name="tableId">Source Record Table Id</param>
        /// <param name="recordId">Source Record Id</param>
        /// <param name="submissionLevel">Submission level in a job for the person</param>
        /// <param name="liveOnly">Only return records linked to active jobs (and not placed)</param>
        /// <param name="startRowNumber">Start Row Number</param>
        /// <param name="endRowNumber">End Row Number</param>
        /// <param name="filterText">Filter text</param>
        /// <param name="includeHistoric">Include historic person's work history</param>
        /// <param name="includeActioned">Include actioned people</param>
        /// <param name="includeMarketed">Include marketed people</param> 
        /// <returns>
        ///     Returns a collection of <see cref="IPersonSubmissionLevel" /> objects
        /// </returns>
        public ICollection<IPersonSubmissionLevel> SelectByRecordTableId(
            int? currentUserId,
            DramevioTableId tableId,
            int recordId,
            PersonSubmissionLevelRecordType? submissionLevel,
            bool liveOnly = false,
            int? startRowNumber = null,
            int? endRowNumber = null,
            string filterText = null,
            bool includeHistoric = true,
            bool includeActioned = true,
            bool includeMarketed = false)
        {
            // A null level is passed as a null int so that no level filter is applied.
            return RunToListAdaptor(() => _dao.SelectByRecordTableId(
                currentUserId,
                (int)tableId,
                recordId,
                submissionLevel == null ? null : (int?)submissionLevel,
                liveOnly,
                startRowNumber,
                endRowNumber,
                filterText,
                includeHistoric,
                includeActioned,
                includeMarketed));
        }

        /// <summary>
        ///     Select only record ids for records linked to jobs
        /// </summary>
        /// <param name="currentUserId">Current User Id</param>
        /// <param name="tableId">Source Record Table Id</param>
        /// <param name="recordId">Source Record Id</param>
        /// <param name="submissionLevel">Submission level in a job for the person</param>
        /// <param name="liveOnly">Only return records linked to active jobs (and not placed)</param>
        /// <param name="filterText">Filter by name, firstname or email address</param>
        /// <param name="includeHistoric">Include historic people</param>
        /// <param name="includeActioned">Include actioned people</param>
        /// <param name="includeMarketed">Include people who are marked</param> 
        /// <returns>
        ///     Returns a collection of <see cref="int" /> ids
        /// </returns>
        public ICollection<int> SelectIdsByRecordTableId(
            int? currentUserId,
            DramevioTableId tableId,
            int recordId,
            PersonSubmissionLevelRecordType? submissionLevel,
            bool liveOnly = false,
            string filterText = null,
            bool includeHistoric = true,
            bool includeActioned = true,
            bool includeMarketed = false)
        {
            // No paging is applied, so every matching id is returned.
            var result = _dao.SelectIdsByRecordTableId(
                currentUserId,
                (int)tableId,
                recordId,
                submissionLevel == null ? null : (int?)submissionLevel,
                liveOnly,
                filterText,
                includeHistoric,
                includeActioned,
                includeMarketed);
            // Null from the DAO becomes null here, not an empty collection.
            if (result == null) return null;

            return XmlDataHelper.GetValueList<int>(result);
        }

        /// <summary>
        ///     Add a new Level to PSL
        /// </summary>
        /// <param name="submissionLevel">Submission Level</param>
        /// <returns>true if successful, false if failed</returns>
        public bool AddNewLevel(IPersonSubmissionLevel submissionLevel)
        {
            // Inserts through a workspace, so the data validator and commit rules run; false means
            // the commit failed.
            return CreateWorkSpaceForInsert(submissionLevel).Commit();
        }

        /// <summary>
        ///     Add a new Level to PSL
        /// </summary>
        /// <param name="personSubmissionId">Person Submission Id</param>
        /// <param name="submissionLevel">Submission Level</param>
        /// <param name="statusListItemId">Status List Item Id</param>
        /// <param name="notes">Notes</param>
        /// <returns>true if successful, false if failed</returns>
        public bool AddNewLevel(
            int personSubmissionId,
            PersonSubmissionLevelRecordType submissionLevel,
            int statusListItemId,
            string notes)
        {
            // Only these four fields are set; JobId and PersonId are not, so they must come from
            // the submission when the level is saved.
            var o = new PersonSubmissionLevel
            {
                PersonSubmissionId = personSubmissionId,
                RecordType = submissionLevel,
                StatusListItemId = statusListItemId,
                Notes = notes
            };

            return AddNewLevel(o);
        }

        /// <summary>
        ///     Get or loads the item in the collection or database for the job id, person id and submission level
        /// </summary>
        /// <param name="jobId">Job Id</param>
        /// <param name="personId">Person Id</param>
        /// <param name="submissionLevel">Submission Level</param>
        /// <returns>Item</returns>
        public IPersonSubmissionLevel GetOrLoadItemByJobPersonAndSubmissionLevel(
            int jobId,
            int personId,
            PersonSubmissionLevelRecordType submissionLevel)
        {
            // Checks the loaded items first so a repeated call does not go back to the database or
            // add a duplicate.
            var o = ItemByJobPersonAndLevel(jobId, personId, submissionLevel);
            if (o != null) return o;

            // The first argument is null, so this lookup runs with no user id.
            var r = RunToAdaptor(() => _dao.SelectByJobPersonAndSubmissionLevel(null, jobId, personId, (int)submissionLevel));
            // Only a found record is cached; a miss returns null and the next call queries the
            // database again.
            if (r != null) AddItem(r);
            return r;
        }

        /// <summary>
        /// Returns the first item in the collection for the job id, person id and submission level
        /// </summary>
        /// <param name="jobId">Job Id</param>
        /// <param name="personId">Person Id</param>
        /// <param name="submissionLevel">Submission Level</param>
        /// <returns>Item</returns>
        public IPersonSubmissionLevel ItemByJobPersonAndLevel(int jobId, int personId, PersonSubmissionLevelRecordType submissionLevel)
        {
            foreach (var i in Items)
            {
                // Returns the first match in collection order; if several items share the job,
                // person and level, any later ones are ignored.
                if (i.JobId == jobId && i.PersonId == personId && i.RecordType == submissionLevel) return i;
            }

            return null;
        }

        /// <summary>
        /// Gets the statistics
        /// </summary>
        /// <param name="tableId">Table Id</param>
        /// <param name="recordId">Source Record Id</param>
        /// <returns>PSL Statistics</returns>
        public ICollection<IPersonSubmissionLevelStatistics> GetStatistics(DramevioTableId tableId, int recordId)
        {
            // The results are not checked for null before the loop, so the DAO must return a
            // collection, possibly empty.
            var results = _dao.GetStatistics((int)tableId, recordId);

            var items = new Collection<IPersonSubmissionLevelStatistics>();

            foreach (var result in results)
            {
                // The stored record type number is cast straight to the enum with no range check,
                // so unknown values pass through as unnamed enum values.
                items.Add(new PersonSubmissionLevelStatistics
                {
                    Count = result.Count,
                    RecordType = (PersonSubmissionLevelRecordType)result.RecordType
                });
            }

            return items;
        }

        /// <summary>
        ///     Super Insert direct to the DAO
        /// </summary>
        /// <param name="submissionLevel">Submission Level</param>
        /// <param name="recordSource">Record Source</param>
        /// <param name="postedDateTime">Posted Date Time</param>
        /// <param name="postedByUserId">Posted By User Id</param>
        /// <param name="mainRecipientCompanyContactId">Main Recipient's Company Contact Id</param>
        /// <param name="targetTableId">Target Table Id</param>
        /// <param name="reminderOption">Reminder Option</param>
        /// <param name="documentEncryptionVersion">Document Encryption Version</param>
        /// <param name="documentCompressionVersion">Document Compression Version</param>
        /// <param name="recipientRecordLinkXmlData">Recipient Record Link XML Data</param>
        /// <param name="documentXmlData">Document Xml Data</param>
        /// <param name="documentId">Document Id</param>
        public void SuperInsert(
            IPersonSubmissionLevel submissionLevel,
            IRecordSource recordSource,
            DateTime? postedDateTime,
            int? postedByUserId,
            int? mainRecipientCompanyContactId,
            DramevioTableId? targetTableId,
            ReminderOption? reminderOption,
            PackVersion documentEncryptionVersion,
            PackVersion documentCompressionVersion,
            IEnumerable<IRecordLink> recipientRecordLinkXmlData,
            string documentXmlData,
            int? documentId)
        {
            // Writes in one DAO call with no workspace, validator or cache update. A missing
            // CreatedUserId falls back to the static current user. CompanyContactId.Value throws
            // if it is null, and recipientRecordLinkXmlData is turned into an XML parameter.
            // SendMethod is passed twice, in two separate argument positions.
            _dao.SuperInsert(
                submissionLevel.CreatedUserId.HasValue ? submissionLevel.CreatedUserId.GetValueOrDefault() : StaticUserProxy.UserProxy.User.Id,
                submissionLevel.CreatedDateTime,
                submissionLevel.JobId,
                submissionLevel.PersonId,
                submissionLevel.CompanyContactId.Value,
                (int)submissionLevel.RecordType,
                submissionLevel.SuppliedDateTime,
                submissionLevel.SuppliedByRecordId,
                submissionLevel.SuppliedByTableId == null ? null : (int?)submissionLevel.SuppliedByTableId.GetValueOrDefault(),
                submissionLevel.Payment,
                submissionLevel.PaymentInterval == null
                    ? null
                    : (byte?)submissionLevel.PaymentInterval.GetValueOrDefault(),
                submissionLevel.JobTitle,
                null,
                submissionLevel.Notes,
                submissionLevel.Likelihood,
                submissionLevel.StartDate,
                submissionLevel.EndDate,
                recordSource == null ? null : recordSource.Id,
                recordSource == null ? null : (int)recordSource.SourceTableId,
                recordSource == null ? null : recordSource.SourceRecordId,
                recordSource == null ? null : recordSource.LinkedOnDate,
                recordSource == null ? null : recordSource.MediaChannelListItemId,
                submissionLevel.CvMarketingEventId,
                submissionLevel.StatusListItemId,
                postedDateTime,
                postedByUserId,
                (byte?)submissionLevel.SendMethod,
                mainRecipientCompanyContactId,
                (byte?)submissionLevel.PostingStatus,
                targetTableId == null ? null : (int?)targetTableId.GetValueOrDefault(),
                (byte?)submissionLevel.SendMethod,
                submissionLevel.ReminderDateTime,
                reminderOption == null ? null : (byte?)reminderOption.GetValueOrDefault(),
                (byte)documentEncryptionVersion,
                (byte)documentCompressionVersion,
                recipientRecordLinkXmlData.ToXmlSqlParameter(),
                documentXmlData,
                documentId);
        }

        /// <summary>
        /// Update the status
        /// </summary>
        /// <param name="id">Id of PSL</param>
        /// <param name="statusListItemId">List Item Id of Status</param>
        /// <returns>True on success</returns>
        public bool UpdateStatus(int id, int statusListItemId)
        {
            // The changing user is always the static current user, not a parameter.
            return _dao.UpdateStatus(id, StaticUserProxy.UserProxy.User.Id, statusListItemId);
        }

        /// <summary>
        /// Checks the database directly for a job, person and level record; items already loaded in
        /// this manager are not consulted.
        /// </summary>
        public bool Exists(int jobId, int personId, PersonSubmissionLevelRecordType submissionLevelRecordType)
        {
            return _dao.Exists(jobId, personId, (int)submissionLevelRecordType);
        }

        /// <summary>
        ///     Select records
        /// </summary>
        /// <param name="jobId">Job Id</param>
        /// <param name="minimumLevel">Minimum level</param>
        /// <param name="isActiveOnly"> Get active PSL records only</param>
        /// <returns>
        ///     Returns a list of records as a collection of <see cref="IPersonSubmissionLevel" />
        ///     objects
        /// </returns>
        public ICollection<IPersonSubmissionLevel> SelectBasicByJobId(int jobId, PersonSubmissionLevelRecordType minimumLevel, bool isActiveOnly)
        {
            // The extra false is a flag for the base list loader; its meaning is set there.
            // minimumLevel is sent as its numeric value, so the enum order matters.
            return RunToListAdaptor(() => _dao.SelectBasicByJobId(jobId, (int)minimumLevel, isActiveOnly), false);
        }

        /// <summary>
        ///     Gets the person Data validator object
        /// </summary>
        /// <returns>Person Data validator</returns>
        protected override IBaseDataValidator<IPersonSubmissionLevel> GetDataValidator()
        {
            // The validator gets this manager, so validation can see the items it currently holds.
            return new PersonSubmissionLevelValidator(this);
        }

        /// <summary>
        ///  Reassign Record Id (used when cloning in workspaces)
        /// </summary>
        /// <param name="workspace">Workspace</param>
        /// <param name="sourceId">Source Id</param>
        /// <param name="targetId">Target Id</param>
        protected override void AssignRecordId(IWorkspace<IPersonSubmissionLevel> workspace, int sourceId, int targetId)
        {
            // Only a level pointing at the source submission is repointed; levels tied to other
            // submissions keep their ids.
            if (workspace.Item.PersonSubmissionId == sourceId) workspace.Item.PersonSubmissionId = targetId;
        }

        /// <summary>
        ///     Reload item into the manager by item id
        /// </summary>
        /// <param name="id">id to reload</param>
        /// <returns>true if item found and replaced</returns>
        public bool ReloadById(int id)
        {
            // A reload passes no user id, matching the unscoped lookup in SelectFirst.
            var item = SelectFirst(id, null);

            if (item == null) return false;
            // Merges into the existing collection instead of adding, so a reload does not
            // duplicate an item.
            MergeItem(item);
            return true;
        }

        /// <summary>
        ///   Event fired after a new clone item has been created from a source item.
        /// </summary>
        /// <param name="workSpaceItem">The newly cloned item</param>
        /// <param name="sourceItem">The item the clone was created from</param>
        protected override void AfterCloneWorkspace(IPersonSubmissionLevel workSpaceItem, IPersonSubmissionLevel sourceItem)
        {
            if (sourceItem.Recipients != null)
            {
                // Copies into a new list so that adding or removing recipients on the clone does
                // not change the source's list; the person objects themselves are shared.
                workSpaceItem.Recipients = new List<IPerson>(sourceItem.Recipients);
            }
        }
    }
}
