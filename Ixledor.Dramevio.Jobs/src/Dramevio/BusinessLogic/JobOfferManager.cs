/*
 * Manages job offers on top of the shared business-object manager base. Every constructor ends in
 * the one that takes a DAO and an adaptor. The query methods either pass DAO results to the base
 * adaptor helpers or unpack XML columns with XmlDataHelper. The in-memory Items list is shared
 * state: OrderItems reorders it and SynchroniseJobOfferNumber renumbers it, and neither writes to
 * the database. The remaining methods read composite data for an offer or its confirmation email,
 * record when a confirmation was sent, and supply the validator the base class asks for.
 */
using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Validators;
using System;
using Ixledor.Common.Managers;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Dramevio.Adaptors;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class JobOfferManager : BaseBusinessObjectManager<IJobOffer, JobOffer, IJobOfferSelectDto, IJobOfferDto>, IJobOfferManager
    {
        private readonly IJobOfferDao _dao;

        /// <summary>
        /// Chains to the DAO-and-adaptor constructor, then reassigns _dao from the base Dao
        /// property cast to IJobOfferDao; a readonly field may be assigned again inside a
        /// constructor body.
        /// </summary>
        public JobOfferManager()
            : this(new JobOfferDao(),
                   new JobOfferAdaptor())
        {
            _dao = (IJobOfferDao)Dao;
        }

        public JobOfferManager(IDataProxy dataProxy = null,
                               ManagerOptionMode? managerOptionMode = null)
            : this(new JobOfferDao(dataProxy),
                   new JobOfferAdaptor(),
                   managerOptionMode)
        {
            _dao = (IJobOfferDao)Dao;
        }

        public JobOfferManager(IUserProxy userProxy = null,
                               IDataProxy dataProxy = null,
                               ManagerOptionMode? managerOptionMode = null)
            : this(new JobOfferDao(dataProxy),
                   new JobOfferAdaptor(),
                   managerOptionMode,
                   userProxy)
        {
            _dao = (IJobOfferDao)Dao;
        }

        public JobOfferManager(IJobOfferDao dao,
                               ICommonWorkspaceAdaptor<IJobOffer, IJobOfferSelectDto, IJobOfferDto> adaptor = null,
                               ManagerOptionMode? managerOptionMode = null,
                               IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
            // Ties this manager to the job-offer entry of DramevioTableId and asks the base to
            // place new records at the first position.
            TableId = (int)DramevioTableId.JobOffer;
            NewRecordInsertPosition = NewRecordInsertPosition.First;
        }

        /// <summary>
        /// userId may be null; the single DAO result is returned through the base RunToAdaptor
        /// helper.
        /// </summary>
        public IJobOffer SelectFirst(int id, int? userId)
        {
            return RunToAdaptor(() => _dao.SelectFirst(id, userId));
        }

        public ICollection<IJobOffer> Select(int? currentUserId, int? personId, int? jobId, int? companyId, int? contactId, int maxRows, int? startRowNumber = null, int? endRowNumber = null, string filterText = null
            , bool includeHistoric = true, int? personSubmissionLevelId = null)
        {
            // All filters and paging values go to the DAO unchanged, and the rows come back
            // through RunToListAdaptor.
            return RunToListAdaptor(() => _dao.Select(currentUserId, personId, jobId, companyId, contactId, maxRows, startRowNumber, endRowNumber, filterText, includeHistoric, personSubmissionLevelId: personSubmissionLevelId));
        }

        public void OrderItems()
        {
            // The LINQ sort below would throw on a null source, so with no Items loaded the method
            // exits and nothing changes.
            if (Items == null)
            {
                return;
            }
            // Active first, then by date.
            var items = Items.OrderByDescending(o => o.IsActive)
                .ThenByDescending(o => o.CreatedDateTime)
                .ThenByDescending(o => o.OfferNumber)
                .ToList();
            // ToList snapshots the sorted offers before the lists are cleared, so re-adding does
            // not read a deferred query over the emptied Items. Every key sorts descending: active
            // offers come before inactive ones, then newer CreatedDateTime before older, and on a
            // tie the higher OfferNumber comes first.
            ClearAllLists();
            AddItems(items);
        }

        /// <summary>
        /// Reads one DAO row whose columns hold XML fragments and maps each one into typed objects.
        /// Collection properties use MapXmlData, while single-record properties use
        /// MapXmlFirstData.
        /// </summary>
        public IJobOfferData JobOfferDataSelect(int? jobOfferId, int jobId, int? personId, int? contactId)
        {
            var dto = _dao.JobOfferDataSelect(jobOfferId, jobId, personId, contactId);
            // A missing row gives null rather than an empty JobOfferData, so callers must check
            // the result.
            if (dto == null)
            {
                return null;
            }
            // JobId is taken from the argument, not from the DAO row.
            return new JobOfferData
            {
                JobId = jobId,
                Contacts = XmlDataHelper.MapXmlData<ICompanyContact>(dto.ContactData),
                Jobs = XmlDataHelper.MapXmlData<IJob>(dto.JobData),
                People = XmlDataHelper.MapXmlData<IJobPerson>(dto.PersonData),
                JobOffers = XmlDataHelper.MapXmlData<IJobOffer>(dto.CurrentJobOfferData),
                Documents = XmlDataHelper.MapXmlData<IDocument>(dto.DocumentData),
                PersonSubmission = XmlDataHelper.MapXmlFirstData<IPersonSubmission>(dto.PersonSubmissionData),
                Submission = XmlDataHelper.MapXmlFirstData<IPersonSubmission>(dto.SubmissionData),
                MarketedSubmission = XmlDataHelper.MapXmlFirstData<IPersonSubmission>(dto.MarketedSubmissionData),
                MarketingEvent = XmlDataHelper.MapXmlFirstData<ICvMarketingEvent>(dto.MarketingEventData),
            };
        }

        public ICollection<IJobOffer> SelectByPersonId(int currentUserId
            , int personId, int? startRowNumber = null, int? endRowNumber = null, string filterText = null, bool includeHistoric = true
        )
        {
            return RunToListAdaptor(() => _dao.SelectByPersonId(currentUserId, personId, startRowNumber, endRowNumber,
                                                                filterText, includeHistoric));
        }

        /// <summary>
        /// The DAO returns the matching ids as one XML value list, which GetValueList parses into
        /// ints. A null DAO result gives null, not an empty collection; the job, company and
        /// contact variants below work the same way.
        /// </summary>
        public ICollection<int> SelectIdsByPersonId(int currentUserId,
                                                    int personId, DramevioTableId tableId, string filterText = null, bool includeHistoric = true)
        {
            var recordIdsResult = _dao.SelectIdsByPersonId(currentUserId, personId, (int)tableId, filterText,
                                                           includeHistoric);
            return recordIdsResult != null ? XmlDataHelper.GetValueList<int>(recordIdsResult) : null;
        }

        public ICollection<IJobOffer> SelectByJobId(int? currentUserId, int jobId
            , int? startRowNumber = null, int? endRowNumber = null, string filterText = null, bool includeHistoric = true
        )
        {
            return RunToListAdaptor(() => _dao.SelectByJobId(currentUserId, jobId, startRowNumber, endRowNumber,
                                                             filterText, includeHistoric));
        }

        public ICollection<int> SelectIdsByJobId(int? currentUserId,
                                                 int jobId, DramevioTableId tableId, string filterText = null, bool includeHistoric = true)
        {
            var recordIdsResult = _dao.SelectIdsByJobId(currentUserId, jobId, (int)tableId, filterText,
                                                        includeHistoric);
            return recordIdsResult != null ? XmlDataHelper.GetValueList<int>(recordIdsResult) : null;
        }

        public ICollection<IJobOffer> SelectByCompanyId(int? currentUserId, int companyId
            , int? startRowNumber = null, int? endRowNumber = null, string filterText = null, bool includeHistoric = true
        )
        {
            return RunToListAdaptor(() => _dao.SelectByCompanyId(currentUserId, companyId, startRowNumber, endRowNumber,
                                                                 filterText, includeHistoric));
        }

        public ICollection<int> SelectIdsByCompanyId(int? currentUserId,
                                                     int companyId, DramevioTableId tableId, string filterText = null, bool includeHistoric = true)
        {
            var recordIdsResult = _dao.SelectIdsByCompanyId(currentUserId, companyId, (int)tableId, filterText,
                                                            includeHistoric);
            return recordIdsResult != null ? XmlDataHelper.GetValueList<int>(recordIdsResult) : null;
        }

        public ICollection<IJobOffer> SelectByContactId(int? currentUserId, int contactId
            , int? startRowNumber = null, int? endRowNumber = null, string filterText = null, bool includeHistoric = true
        )
        {
            return RunToListAdaptor(() => _dao.SelectByContactId(currentUserId, contactId, startRowNumber, endRowNumber,
                                                                 filterText, includeHistoric));
        }

        public ICollection<int> SelectIdsByContactId(int? currentUserId,
                                                     int contactId, DramevioTableId tableId, string filterText = null, bool includeHistoric = true)
        {
            var recordIdsResult = _dao.SelectIdsByContactId(currentUserId, contactId, (int)tableId, filterText,
                                                            includeHistoric);
            return recordIdsResult != null ? XmlDataHelper.GetValueList<int>(recordIdsResult) : null;
        }

        public void SynchroniseJobOfferNumber(int personId, int? jobId)
        {
            // Items must already be loaded here. Only offers for this person and job are
            // renumbered, and the new numbers stay on the in-memory objects.
            var items = Items.Where(item => item.JobId == jobId && item.PersonId == personId).ToList();
            var currentOfferNumber = 1;
            // Numbering starts at 1, in order of OfferedDate, or CreatedDateTime when no offer
            // date is set. For example, A offered on day 5, B never offered but created on day 2,
            // and C offered on day 9 become B=1, A=2, C=3. OrderBy is stable, so equal dates keep
            // their Items order.
            foreach (var jo in items.OrderBy(o => o.OfferedDate ?? o.CreatedDateTime).ToList())
            {
                jo.OfferNumber = currentOfferNumber;
                currentOfferNumber++;
            }
        }

        public IJobOfferEmailData SelectEmailData(int jobOfferId)
        {
            var dto = _dao.SelectEmailData(jobOfferId);
            // A fresh IJobOffer is resolved from the IoC container and given only Id, CompanyName
            // and JobTitle from the DAO row; its other properties keep the resolved type's
            // defaults.
            var jobOffer = IoC.Resolve<IJobOffer>();
            jobOffer.Id = dto.Id;
            jobOffer.CompanyName = dto.CompanyName;
            jobOffer.JobTitle = dto.JobTitle;

            // Recipients and documents map as lists, and the person maps as a single record.
            return new JobOfferEmailData
            {
                JobOffer = jobOffer,
                RecipientContacts = XmlDataHelper.MapXmlData<ICompanyContact>(dto.RecipientContactData),
                Person = XmlDataHelper.MapXmlFirstData<IPerson>(dto.PersonData),
                Documents = XmlDataHelper.MapXmlData<IDocument>(dto.DocumentData),
            };
        }

        public bool UpdateConfirmationSent(int id, int modifiedUserId, DateTime? lastSentDateTime = null)
        {
            // When no time is supplied, the local clock time from DateTime.Now is recorded, not
            // UTC.
            if (lastSentDateTime == null)
            {
                lastSentDateTime = DateTime.Now;
            }

            return _dao.UpdateConfirmationSent(id, modifiedUserId, lastSentDateTime);
        }

        protected override IBaseDataValidator<IJobOffer> GetDataValidator()
        {
            // Each call returns a new validator constructed with this manager instance.
            return new JobOfferValidator(this);
        }
    }
}
