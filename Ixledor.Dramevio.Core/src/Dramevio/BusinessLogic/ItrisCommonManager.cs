/*
 * Gives the rest of the application one entry point for shared record queries and bulk actions,
 * forwarding each call to a DramevioCommonDao and turning the rows it returns into business
 * objects. Public members convert their inputs before calling the DAO: id enumerables become comma
 * strings and enums become ints or bytes. A family of private CreateBusinessObjects overloads maps
 * each kind of select row, parsing any XML columns with XmlDataHelper and building a
 * RecordImagePermissionGroup wherever image columns appear. The record hub selectors pick a
 * table-specific DAO call with a switch on DramevioTableId and throw for tables they do not
 * handle. The shared state is the readonly _dao and the inherited DataProxy, which
 * CreateAdminAccount swaps for an elevated connection and then rebuilds.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.DataTransferObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.DataProxies;
using Ixledor.Common.DataProxies.SqlClient;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.People.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Relationships.BusinessObjects;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using Ixledor.Dramevio.Lib.Communications;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Helpers;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// A manager with no validator. GetDataValidator returns null, and most members pass straight
    /// through to the DAO, converting id lists to comma strings.
    /// </summary>
    public class DramevioCommonManager : BaseBusinessObjectManager<IBasicBusinessObject, BasicBusinessObject,
        IBasicDataTransferObject, IBasicDataTransferObject>, IDramevioCommonManager
    {
        /// <summary>
        /// Typed handle on the same DAO object the base class holds, so members can call DAO
        /// methods that the base's Dao type does not expose. Both constructors must assign it,
        /// because it is readonly and every public member goes through it.
        /// </summary>
        private readonly IDramevioCommonDao _dao;

        /// <summary>
        /// The DAO is built without a proxy argument, so DramevioCommonDao itself decides which
        /// connection it uses.
        /// </summary>
        public DramevioCommonManager()
            : base(new DramevioCommonDao(), null)
        {
            // The base class is given a new DramevioCommonDao, so this cast always succeeds; _dao is
            // a typed alias of the same instance.
            _dao = (DramevioCommonDao)Dao;
        }

        /// <summary>
        /// Use this constructor when the caller supplies the data proxy. The proxy goes only to the
        /// new DAO, not to this class.
        /// </summary>
        public DramevioCommonManager(IDataProxy proxy)
            : base(new DramevioCommonDao(proxy), null)
        {
            // The same cast as in the default constructor, which cannot fail because the base was
            // just given a DramevioCommonDao.
            _dao = (DramevioCommonDao)Dao;
        }

        /// <summary>
        /// Each row carries the contact, its communications, its email addresses and its marketing
        /// preferences as XML strings, together with plain columns such as LastMarketedDate. Rows
        /// keep their input order. Unlike the other overloads, this one returns a Collection rather
        /// than a List.
        /// </summary>
        private ICollection<IContactCvMarketingData> CreateBusinessObjects(ICollection<IContactCvMarketingDataSelectDto> dtoItems)
        {
            var itemList = new Collection<IContactCvMarketingData>();

            foreach (var data in dtoItems)
            {
                // Rows whose contact XML yields no first contact are skipped entirely, so the
                // result can be shorter than the input.
                var contactData = XmlDataHelper.MapXmlFirstData<ICompanyContact>(data.ContactData);

                if (contactData != null)
                {
                    // Communications and marketing preferences are attached to the mapped contact
                    // object itself, not to the item, so callers reach them through item.Contact.
                    contactData.Communications = XmlDataHelper.MapXmlData<ICommunication>(data.CommunicationData);
                    // The item holds a reference to contactData, so setting MarketingPreferences
                    // on contactData after the item is built is still visible through
                    // item.Contact.
                    var item = new ContactCvMarketingData
                    {
                        Contact = contactData,
                        EmailAddresses = XmlDataHelper.GetValueList<string>(data.EmailAddressData),
                        LastMarketedDate = data.LastMarketedDate
                    };

                    // Main Marketing
                    contactData.MarketingPreferences = XmlDataHelper.MapXmlData<IMarketingPreference>(data.MarketingPreferenceData);
                    // The quick note is copied from a plain DTO column, not parsed from XML.
                    item.CompanyWarningQuickNote = data.CompanyWarningQuickNote;
                    itemList.Add(item);
                }
            }

            return itemList;
        }

        /// <summary>
        /// Produces one item per row with no filtering; SelectEmailLookupData drops rows with badly
        /// formed addresses before calling this.
        /// </summary>
        private ICollection<IEmailLookupData> CreateBusinessObjects(ICollection<IEmailLookupDataSelectDto> dtoItems)
        {
            var items = new List<IEmailLookupData>();

            foreach (var data in dtoItems)
            {
                // ImageTableId is nullable. It is cast to DramevioTableId only when it has a
                // value, and otherwise null is passed to RecordImage. Every mapper that carries an
                // image builds the permission group this way.
                var item = new EmailLookupData
                {
                    CompanyId = data.CompanyId,
                    CompanyContactId = data.CompanyContactId,
                    CompanyName = data.CompanyName,
                    EmailAddress = data.EmailAddress,
                    RecordImagePermissionGroup = new RecordImagePermissionGroup
                    {
                        RecordImage = new RecordImage(data.ImageDateTime, data.ImageDocumentFileId, data.ImageDocumentId,
                            data.ImageRecordId, data.ImageTableId.HasValue ? (DramevioTableId)data.ImageTableId : null),
                        ImagePermissionGroupId = data.ImagePermissionGroupId
                    },
                    IsMatched = data.IsMatched,
                    JobTitle = data.JobTitle,
                    PersonId = data.PersonId,
                    PersonTitle = data.PersonTitle,
                    PersonFirstName = data.PersonFirstName,
                    PersonMiddleName = data.PersonMiddleName,
                    PersonLastName = data.PersonLastName,
                    UserId = data.UserId,
                    AccessUserGroupId = data.AccessUserGroupId
                };

                items.Add(item);
            }

            return items;
        }

        /// <summary>
        /// Maps record hub rows for favourites, recent, recommended and trending lists, stamping
        /// each with the table it came from. An empty input gives an empty list.
        /// </summary>
        private ICollection<IRecordHubItem> CreateBusinessObjects(ICollection<IRecordHubItemSelectDto> dtoItems, DramevioTableId tableId)
        {
            var items = new List<IRecordHubItem>();

            // Items are sorted by RecordOrder before de-duplication, so the copy that survives for
            // each Id is the one with the lowest RecordOrder.
            foreach (var data in dtoItems.OrderBy(obj => obj.RecordOrder))
            {
                // PlacementCurrentStatus and WorkType keep null when the row has none and are cast
                // to their enums otherwise. TableId comes from the caller, so every item in one
                // result carries the same table.
                var item = new RecordHubItem
                {
                    Id = data.Id,
                    RecordOrder = data.RecordOrder,
                    FirstName = data.FirstName,
                    LastName = data.LastName,
                    JobTitle = data.JobTitle,
                    CompanyName = data.CompanyName,
                    RecordImagePermissionGroup = new RecordImagePermissionGroup
                    {
                        RecordImage = new RecordImage(data.ImageDateTime, data.ImageDocumentFileId, data.ImageDocumentId,
                            data.ImageRecordId, data.ImageTableId.HasValue ? (DramevioTableId)data.ImageTableId : null),
                        ImagePermissionGroupId = data.ImagePermissionGroupId
                    },
                    StatusColour = data.StatusColour,
                    PlacementCurrentStatus = data.PlacementCurrentStatus.HasValue ? (PlacementCalculatedStatus?)data.PlacementCurrentStatus : null,
                    AccessUserGroupId = data.AccessUserGroupId,
                    TableId = tableId,
                    WorkType = data.WorkType.HasValue ? (WorkType?)data.WorkType : null
                };

                items.Add(item);
            }

            // remove duplicates
            for (int i = 0; i < items.Count; i++)
            {
                // Walking j downward lets RemoveAt(j) run without skipping or shifting an index
                // still to be checked. The first row for each Id in RecordOrder order is kept and
                // later duplicates are dropped, so the list keeps its sort. For example, Ids [5,
                // 7, 5, 9, 7] become [5, 7, 9]. This is O(n²), which is acceptable for hub lists
                // capped by maxRows.
                for (int j = items.Count - 1; j > i; j--)
                {
                    // Only Id is compared. This is enough because a single call reads rows from a
                    // single table, which the caller's tableId identifies.
                    if (items[j].Id == items[i].Id)
                    {
                        items.RemoveAt(j);
                    }
                }
            }

            return items;
        }

        /// <summary>
        /// RecordStatus is cast to a nullable enum, so a row without a status keeps null. The
        /// caller supplies the table; for example, GetPersonStatusCheck passes Applicant.
        /// </summary>
        private ICollection<IMainRecordStatusCheck> CreateBusinessObjects(ICollection<IMainRecordStatusCheckSelectDto> dtoItems, DramevioTableId tableId)
        {
            var items = new List<IMainRecordStatusCheck>();

            foreach (var data in dtoItems)
            {
                var item = new MainRecordStatusCheck
                {
                    Id = data.Id,
                    TableId = tableId,
                    RecordStatus = (RecordStatus?)data.RecordStatus,
                    IsAccessGroupOk = data.IsAccessGroupOk,
                    UserGroupName = data.UserGroupName,
                    FirstName = data.FirstName,
                    LastName = data.LastName,
                    CompanyName = data.CompanyName
                };

                items.Add(item);
            }

            return items;
        }

        /// <summary>
        /// The communications of each contact come from an XML column. Every other field is copied
        /// directly, and one item is produced per row with none skipped.
        /// </summary>
        private ICollection<IContactMarketingData> CreateBusinessObjects(ICollection<IMarketingContactSelectDto> dtoItems)
        {
            var items = new List<IContactMarketingData>();

            foreach (var data in dtoItems)
            {
                var item = new ContactMarketingData
                {
                    Communications = XmlDataHelper.MapXmlData<ICommunication>(data.CommunicationData),
                    Id = data.Id,
                    CompanyId = data.CompanyId,
                    CompanyName = data.CompanyName,
                    PersonId = data.PersonId,
                    Title = data.Title,
                    FirstName = data.FirstName,
                    MiddleName = data.MiddleName,
                    LastName = data.LastName,
                    JobTitle = data.JobTitle,
                    RecordImagePermissionGroup = new RecordImagePermissionGroup
                    {
                        RecordImage = new RecordImage(data.ImageDateTime, data.ImageDocumentFileId, data.ImageDocumentId,
                            data.ImageRecordId, data.ImageTableId.HasValue ? (DramevioTableId)data.ImageTableId : null),
                        ImagePermissionGroupId = data.ImagePermissionGroupId
                    },
                    LastMarketedToDate = data.LastMarketedToDate
                };
                items.Add(item);
            }

            return items;
        }

        /// <summary>
        /// communicationRecordType is not stored on the items. It only chooses which check
        /// ValidateMarketingData applies to CommunicationData.
        /// </summary>
        private ICollection<IMarketingData> CreateBusinessObjects(ICollection<IMarketingDataSelectDto> dtoItems,
           CommunicationMethodRecordType communicationRecordType)
        {
            var items = new List<IMarketingData>();
            foreach (var data in dtoItems)
            {
                // RecordStatus is cast straight to the non-nullable RecordStatus enum, while the
                // image table id uses the nullable pattern.
                var item = new MarketingData
                {
                    PersonId = data.PersonId,
                    RecordStatus = (RecordStatus)data.RecordStatus,
                    CompanyContactId = data.CompanyContactId,
                    CompanyName = data.CompanyName,
                    CompanyId = data.CompanyId,
                    FirstName = data.FirstName,
                    LastName = data.LastName,
                    CommunicationData = data.CommunicationData,
                    RecordImagePermissionGroup = new RecordImagePermissionGroup
                    {
                        RecordImage = new RecordImage(data.ImageDateTime, data.ImageDocumentFileId, data.ImageDocumentId,
                            data.ImageRecordId, data.ImageTableId.HasValue ? (DramevioTableId)data.ImageTableId : null),
                        ImagePermissionGroupId = data.ImagePermissionGroupId
                    },
                    HasConsent = data.HasConsent,
                    AllowMarketing = data.AllowMarketing,
                    LastMarketedDateTime = data.LastMarketedDateTime,
                    ExcludeEmail = data.ExcludeEmail,
                    ExcludeSms = data.ExcludeSms,
                    ExcludeLetter = data.ExcludeLetter
                };
                // Each item is flagged as invalid or not here, so every returned item has
                // IsInvalidEntry set for the requested channel.
                ValidateMarketingData(item, communicationRecordType);
                items.Add(item);
            }

            return items;
        }

        /// <summary>
        /// Four XML columns are parsed for each person: CV documents, exclusions, placements and
        /// interviews. The inactive dates and notes are copied as they arrive.
        /// </summary>
        private ICollection<IMarketingPerson> CreateBusinessObjects(ICollection<IMarketingPersonSelectDto> dtoItems)
        {
            var items = new List<IMarketingPerson>();

            foreach (var data in dtoItems)
            {
                // RecruitmentExclusionStatus is a direct cast from the DTO value to the enum.
                var item = new MarketingPerson
                {
                    Id = data.Id,
                    FirstName = data.FirstName,
                    LastName = data.LastName,
                    JobTitle = data.JobTitle,
                    InactiveStartDate = data.InactiveStartDate,
                    InactiveEndDate = data.InactiveEndDate,
                    RecruitmentExclusionStatus = (RecruitmentExclusionStatus)data.RecruitmentExclusionStatus,
                    InactiveStatusNotes = data.InactiveStatusNotes,
                    CvDocuments = XmlDataHelper.MapXmlData<IDocument>(data.CvDocumentData),
                    Exclusions = XmlDataHelper.MapXmlData<IPersonExclusion>(data.ExclusionData),
                    Placements = XmlDataHelper.MapXmlData<IPlacement>(data.PlacementData),
                    Interviews = XmlDataHelper.MapXmlData<IInterview>(data.InterviewData),
                    RecordImagePermissionGroup = new RecordImagePermissionGroup
                    {
                        RecordImage = new RecordImage(data.ImageDateTime, data.ImageDocumentFileId, data.ImageDocumentId,
                            data.ImageRecordId, data.ImageTableId.HasValue ? (DramevioTableId)data.ImageTableId : null),
                        ImagePermissionGroupId = data.ImagePermissionGroupId
                    }
                };
                items.Add(item);
            }

            return items;
        }

        /// <summary>
        /// The person's communications and marketing preferences are attached to the mapped IPerson
        /// before the item is created. The related collections (exclusions, placements,
        /// relationships, rebate stages, interviews, job offers, submission levels and CV
        /// documents) go on the item.
        /// </summary>
        private ICollection<IPersonCvMarketingData> CreateBusinessObjects(ICollection<IPersonCvMarketingDataSelectDto> dtoItems)
        {
            var itemList = new List<IPersonCvMarketingData>();

            foreach (var data in dtoItems)
            {
                // Rows whose person XML yields no first person are dropped, so the output may hold
                // fewer items than the DTO rows.
                var personData = XmlDataHelper.MapXmlFirstData<IPerson>(data.PersonData);

                if (personData != null)
                {
                    personData.Communications = XmlDataHelper.MapXmlData<ICommunication>(data.CommunicationData);
                    personData.MarketingPreferences = XmlDataHelper.MapXmlData<IMarketingPreference>(data.MarketingPreferenceData);

                    // Main Marketing
                    var item = new PersonCvMarketingData
                    {
                        Person = personData,
                        PersonExclusions = XmlDataHelper.MapXmlData<IPersonExclusion>(data.PersonExclusionData),
                        Placements = XmlDataHelper.MapXmlData<IPlacement>(data.PlacementData),
                        Relationships = XmlDataHelper.MapXmlData<IPersonRelationship>(data.RelationshipData),
                        RebateStages = XmlDataHelper.MapXmlData<IRebateStage>(data.RebateData),
                        Interviews = XmlDataHelper.MapXmlData<IInterview>(data.InterviewData),
                        JobOffers = XmlDataHelper.MapXmlData<IJobOffer>(data.JobOfferData),
                        SubmissionLevels = XmlDataHelper.MapXmlData<IPersonSubmissionLevel>(data.SubmissionData),
                        CvDocuments = XmlDataHelper.MapXmlData<IDocument>(data.CvDocumentData)// Documents need to be mapped after Person
                    };
                    itemList.Add(item);
                }
            }

            return itemList;
        }

        /// <summary>
        /// Here TableId is read from each row rather than passed in, so a single result could hold
        /// records from different tables.
        /// </summary>
        private ICollection<IRecordImageData> CreateBusinessObjects(ICollection<IRecordImageDataSelectDto> dtoItems)
        {
            var items = new List<IRecordImageData>();

            foreach (var data in dtoItems)
            {
                var item = new RecordImageData
                {
                    SourceRecordId = data.SourceRecordId,
                    TableId = (DramevioTableId)data.TableId,
                    RecordImagePermissionGroup = new RecordImagePermissionGroup
                    {
                        RecordImage = new RecordImage(data.ImageDateTime, data.ImageDocumentFileId, data.ImageDocumentId,
                            data.ImageRecordId, data.ImageTableId.HasValue ? (DramevioTableId)data.ImageTableId : null),
                        ImagePermissionGroupId = data.ImagePermissionGroupId
                    }
                };

                items.Add(item);
            }

            return items;
        }

        /// <summary>
        /// Each row is a plain pair of a record id and its ParentId. RecordGroupLinkIdsSelect is
        /// the caller.
        /// </summary>
        private ICollection<IRecordGroupData> CreateBusinessObjects(ICollection<IRecordGroupDataSelectDto> dtoItems)
        {
            var items = new List<IRecordGroupData>();

            foreach (var data in dtoItems)
            {
                var item = new RecordGroupData
                {
                    Id = data.Id,
                    ParentId = data.ParentId
                };

                items.Add(item);
            }

            return items;
        }

        /// <summary>
        /// There is one row per change from an old access group to a new one, carrying both names
        /// and the number of records affected. Every BulkXAccessGroupUpdate method shares this
        /// mapper.
        /// </summary>
        private ICollection<IBulkAccessGroupUpdate> CreateBusinessObjects(ICollection<IBulkAccessGroupUpdateDto> dtoItems)
        {
            var items = new List<IBulkAccessGroupUpdate>();

            foreach (var data in dtoItems)
            {
                var item = new BulkAccessGroupUpdate
                {
                    HasParent = data.HasParent,
                    OldAccessGroupId = data.OldAccessGroupId,
                    OldAccessGroupName = data.OldAccessGroupName,
                    NewAccessGroupId = data.NewAccessGroupId,
                    NewAccessGroupName = data.NewAccessGroupName,
                    RecordCount = data.RecordCount
                };

                items.Add(item);
            }

            return items;
        }

        /// <summary>
        /// LongListExclusionSelect, ShortListExclusionSelect and CvSubmissionExclusionSelect all
        /// use this mapper. Exclusions are parsed from XML, while the lenient, strict and
        /// submission-level counts are copied as numbers.
        /// </summary>
        private ICollection<ISubmissionCheckData> CreateBusinessObjects(ICollection<ISubmissionCheckDataSelectDto> dtoItems)
        {
            var items = new List<ISubmissionCheckData>();

            foreach (var data in dtoItems)
            {
                var item = new SubmissionCheckDataData
                {
                    PersonId = data.PersonId,
                    Title = data.Title,
                    FirstName = data.FirstName,
                    MiddleName = data.MiddleName,
                    LastName = data.LastName,
                    PersonExclusions = XmlDataHelper.MapXmlData<IPersonExclusion>(data.ExclusionData),
                    AllowShortList = data.AllowShortList,
                    LenientExclusionCount = data.LenientExclusionCount,
                    StrictExclusionCount = data.StrictExclusionCount,
                    PersonSubmissionLevelCount = data.PersonSubmissionLevelCount,
                    RecruitmentExclusionStatus = (RecruitmentExclusionStatus)data.RecruitmentExclusionStatus,
                    StatusColour = data.StatusColour,
                    RecordImagePermissionGroup = new RecordImagePermissionGroup
                    {
                        RecordImage = new RecordImage(data.ImageDateTime, data.ImageDocumentFileId, data.ImageDocumentId,
                            data.ImageRecordId, data.ImageTableId.HasValue ? (DramevioTableId)data.ImageTableId : null),
                        ImagePermissionGroupId = data.ImagePermissionGroupId
                    }
                };

                items.Add(item);
            }

            return items;
        }

        /// <summary>
        /// The manager offers no data validator. Anything in the base class that asks for one gets
        /// null.
        /// </summary>
        protected override IBaseDataValidator<IBasicBusinessObject> GetDataValidator()
        {
            return null;
        }

        /// <summary>
        /// Only Email and Sms set IsInvalidEntry. For any other type the flag keeps its default.
        /// Callers in this class reject other types before they get here.
        /// </summary>
        private void ValidateMarketingData(IMarketingData item, CommunicationMethodRecordType communicationRecordType)
        {
            switch (communicationRecordType)
            {
                case CommunicationMethodRecordType.Email:
                    // CommunicationData holds the raw address or number for the chosen channel. It
                    // is checked as an email address here and as a possible phone number in the
                    // Sms case.
                    item.IsInvalidEntry = !CommonValidationHelper.IsEmailAddress(item.CommunicationData);
                    break;
                case CommunicationMethodRecordType.Sms:
                    item.IsInvalidEntry = !CommonValidationHelper.IsPossiblePhoneNumber(item.CommunicationData);
                    break;
            }
            return;
        }

        /// <summary>
        /// The DAO's startup metadata is returned unmapped.
        /// </summary>
        public IStartupMetaData StartupMetaDataSelect(int userId)
        {
            return _dao.StartupMetaDataSelect(userId);
        }

        /// <summary>
        /// includeUnViewedItems is passed to the DAO unchanged.
        /// </summary>
        public IUserMetaUpdateValues SelectUserMetaDataUpdate(int userId, bool includeUnViewedItems = false)
        {
            IUserMetaUpdateValuesSelectDto data = _dao.SelectUserMetaDataUpdate(userId, includeUnViewedItems);

            // Each id column comes back as XML and is turned into a list of ints by GetValueList.
            // The upgrade, agent and applicant-inbox fields are copied as they are.
            return new UserMetaUpdateValues
            {
                CommunityPostIds = XmlDataHelper.GetValueList<int>(data.CommunityPostIds),
                HasAnyNewCommunityPost = data.HasAnyNewCommunityPost,
                AppointmentIds = XmlDataHelper.GetValueList<int>(data.AppointmentIds),
                TaskIds = XmlDataHelper.GetValueList<int>(data.TaskIds),
                NotificationIds = XmlDataHelper.GetValueList<int>(data.NotificationIds),
                ReminderIds = XmlDataHelper.GetValueList<int>(data.ReminderIds),
                UpgradeDateTimeOffset = data.UpgradeDateTimeOffset,
                UpgradeVersion = data.UpgradeVersion,
                ProductReleaseId = data.ProductReleaseId,
                IsAgentRunning = data.IsAgentRunning,
                HasApplicantInbox = data.HasApplicantInbox,
                LastApplicantInboxCreatedDateTime = data.LastApplicantInboxCreatedDateTime
            };
        }

        public ICollection<IEmailLookupData> SelectEmailLookupData(IEnumerable<string> emailAddresses, IEnumerable<string> excludedDomains, bool includeDomainLookup)
        {
            // The address and domain lists are passed to the data layer as comma-delimited strings
            // rather than table parameters.
            var emailAddressList = ListHelper.ConvertStringListToCommaString(emailAddresses);
            var excludedDomainList = ListHelper.ConvertStringListToCommaString(excludedDomains);
            // includeDomainLookup is passed through. The DAO alone decides what it does with it.
            var data = _dao.SelectEmailLookupData(emailAddressList, excludedDomainList, includeDomainLookup);
            // Rows whose EmailAddress does not pass IsEmail are dropped before mapping, so the
            // result only holds well-formed addresses even when the lookup matched more.
            var resultList = data.Where(i => i.EmailAddress.IsEmail()).ToList();
            // The filtered list is mapped one item per row.
            return CreateBusinessObjects(resultList);
        }
        /// <summary>
        /// Unlike most members, recordIdList arrives already formatted as a comma string. The
        /// acting user id comes from StaticUserProxy instead of a parameter, so a current user must
        /// be set before this is called.
        /// </summary>
        public bool BulkArchiveRecords(int tableId, string recordIdList, string comment)
        {
            return _dao.BulkArchiveRecords(tableId, recordIdList, comment, StaticUserProxy.UserProxy.User.Id);
        }

        /// <summary>
        /// Takes the same inputs as BulkArchiveRecords, including the user id taken from
        /// StaticUserProxy.
        /// </summary>
        public bool BulkMarkForDeleteRecords(int tableId, string recordIdList, string comment)
        {
            return _dao.BulkMarkForDeleteRecords(tableId, recordIdList, comment, StaticUserProxy.UserProxy.User.Id);
        }

        /// <summary>
        /// Both table ids are sent to the DAO as ints, and the rows come back as parent-child id
        /// pairs.
        /// </summary>
        public ICollection<IRecordGroupData> RecordGroupLinkIdsSelect(int recordGroupId, DramevioTableId tableId, DramevioTableId requiredTableId,
            List<int> flagIds = null, SearchValueType? flagsOption = null)
        {
            // A null flagsOption is sent as a null byte, and a null flagIds is handed to
            // ConvertIntListToCommaString as is.
            var data = _dao.RecordGroupLinkIdsSelect(recordGroupId, (int)tableId, (int)requiredTableId,
                ListHelper.ConvertIntListToCommaString(flagIds), flagsOption != null ? (byte)flagsOption : null);
            // The rows are mapped by the IRecordGroupData overload.
            return CreateBusinessObjects(data);
        }

        /// <summary>
        /// This returns exclusion and submission checks for the applicants on one job.
        /// BulkLongListApplicants takes the same id list and job id to perform the action itself.
        /// </summary>
        public ICollection<ISubmissionCheckData> LongListExclusionSelect(IEnumerable<int> applicantRecordIdList, int jobId)
        {
            var data = _dao.LongListExclusionSelect(ListHelper.ConvertIntListToCommaString(applicantRecordIdList), jobId);
            return CreateBusinessObjects(data);
        }

        public ICollection<ISubmissionCheckData> ShortListExclusionSelect(IEnumerable<int> applicantRecordIdList, int jobId)
        {
            var data = _dao.ShortListExclusionSelect(ListHelper.ConvertIntListToCommaString(applicantRecordIdList), jobId);
            return CreateBusinessObjects(data);
        }

        /// <summary>
        /// The DAO's boolean result is returned unchanged.
        /// </summary>
        public bool BulkLongListApplicants(IEnumerable<int> applicantRecordIdList, int jobId)
        {
            return _dao.BulkLongListApplicants(ListHelper.ConvertIntListToCommaString(applicantRecordIdList), jobId);
        }

        /// <summary>
        /// The short-list counterpart of BulkLongListApplicants, with the same inputs and the same
        /// boolean result.
        /// </summary>
        public bool BulkShortListApplicants(IEnumerable<int> applicantRecordIdList, int jobId)
        {
            return _dao.BulkShortListApplicants(ListHelper.ConvertIntListToCommaString(applicantRecordIdList), jobId);
        }

        /// <summary>
        /// The CV-submission variant of the exclusion checks, mapped by the same overload as the
        /// long-list and short-list checks.
        /// </summary>
        public ICollection<ISubmissionCheckData> CvSubmissionExclusionSelect(IEnumerable<int> applicantRecordIdList, int jobId)
        {
            var data = _dao.CvSubmissionExclusionSelect(ListHelper.ConvertIntListToCommaString(applicantRecordIdList), jobId);
            return CreateBusinessObjects(data);
        }

        /// <summary>
        /// Uses the same id list and job id as CvSubmissionExclusionSelect and returns the DAO's
        /// boolean.
        /// </summary>
        public bool BulkCvSubmissionApplicants(IEnumerable<int> applicantRecordIdList, int jobId)
        {
            return _dao.BulkCvSubmissionApplicants(ListHelper.ConvertIntListToCommaString(applicantRecordIdList), jobId);
        }

        public ICollection<IMarketingData> MarketingCleansedDataSelect(IEnumerable<int> applicantRecordIdList,
            IEnumerable<int> contactRecordIdList, IEnumerable<int> companyRecordIdList, CommunicationMethodRecordType communicationRecordType)
        {
            // Only Email and Sms are supported. Any other channel returns an empty list instead of
            // throwing, unlike GetRecordMarketingData.
            if (communicationRecordType != CommunicationMethodRecordType.Email &&
                communicationRecordType != CommunicationMethodRecordType.Sms)
            {
                return new List<IMarketingData>();
            }

            // Each id list goes as its own comma string. A null list is passed through the helper,
            // which is how GetRecordMarketingData supplies only one of the three.
            var data = _dao.MarketingCleansedDataSelect(ListHelper.ConvertIntListToCommaString(applicantRecordIdList),
                ListHelper.ConvertIntListToCommaString(contactRecordIdList), ListHelper.ConvertIntListToCommaString(companyRecordIdList),
                (byte)communicationRecordType);
            // The channel is passed to the mapper as well as to the DAO as a byte, so
            // IsInvalidEntry on each item is set for that channel.
            return CreateBusinessObjects(data, communicationRecordType);
        }

        /// <summary>
        /// The DTOs are returned unmapped.
        /// </summary>
        public ICollection<IRecordDeleteRequestCountByTableIdDto> GetRecordDeleteRequestCounts()
        {
            return _dao.GetRecordDeleteRequestCounts();
        }

        /// <summary>
        /// The id list is sent as given, and the status is narrowed to a byte. The method returns
        /// nothing, so the caller cannot see whether the update succeeded.
        /// </summary>
        public void BulkRecordStatusUpdate(DramevioTableId tableId, string recordIdList, RecordStatus recordStatus, int userId)
        {
            _dao.BulkRecordStatusUpdate((int)tableId, recordIdList, (byte)recordStatus, userId);
        }
        /// <summary>
        /// The exclusion option is sent as a byte and the source table as an int. The rows are
        /// returned unmapped.
        /// </summary>
        public ICollection<IBulkEmailData> SelectBasicDataForBulkEmail(DramevioTableId sourceTableId, int sourceRecordId, SearchValueType emailExclusionOption)
        {
            return _dao.SelectBasicDataForBulkEmail((int)sourceTableId, sourceRecordId, (byte)emailExclusionOption);
        }

        /// <summary>
        /// The default of 36 rows applies to all five tables. An unsupported tableId throws before
        /// the data layer is called.
        /// </summary>
        public ICollection<IRecordHubItem> SelectFavourites(DramevioTableId tableId, int maxRows = 36)
        {
            // Every case either assigns data or throws, so data is definitely assigned before the
            // mapping call.
            ICollection<IRecordHubItemSelectDto> data;

            // Each supported table has its own DAO call. The shared mapper then stamps tableId on
            // every item and removes duplicate Ids.
            switch (tableId)
            {
                case DramevioTableId.Applicant:
                    data = _dao.SelectApplicantFavourites(maxRows);
                    break;
                case DramevioTableId.Company:
                    data = _dao.SelectCompanyFavourites(maxRows);
                    break;
                case DramevioTableId.Contact:
                    data = _dao.SelectContactFavourites(maxRows);
                    break;
                case DramevioTableId.Job:
                    data = _dao.SelectJobFavourites(maxRows);
                    break;
                case DramevioTableId.Placement:
                    data = _dao.SelectPlacementFavourites(maxRows);
                    break;
                default:
                    // Only the parameter name is given to the exception, with no message.
                    throw new ArgumentOutOfRangeException("tableId");
            }

            return CreateBusinessObjects(data, tableId);
        }

        /// <summary>
        /// There is no maxRows parameter here, so the number of rows is decided by each DAO call.
        /// </summary>
        public ICollection<IRecordHubItem> SelectRecentlyOpened(DramevioTableId tableId)
        {
            ICollection<IRecordHubItemSelectDto> data;

            switch (tableId)
            {
                case DramevioTableId.Applicant:
                    data = _dao.SelectApplicantRecentlyOpened();
                    break;
                case DramevioTableId.Company:
                    data = _dao.SelectCompanyRecentlyOpened();
                    break;
                case DramevioTableId.Contact:
                    data = _dao.SelectContactRecentlyOpened();
                    break;
                case DramevioTableId.Job:
                    data = _dao.SelectJobRecentlyOpened();
                    break;
                case DramevioTableId.Placement:
                    data = _dao.SelectPlacementRecentlyOpened();
                    break;
                default:
                    throw new ArgumentOutOfRangeException("tableId");
            }

            return CreateBusinessObjects(data, tableId);
        }

        /// <summary>
        /// afterId is passed through unchanged for every table. A null afterId leaves the starting
        /// point to the data layer.
        /// </summary>
        public ICollection<IRecordHubItem> SelectRecentAdded(DramevioTableId tableId, int? afterId, int maxRows = 36)
        {
            ICollection<IRecordHubItemSelectDto> data;

            // The same maxRows and afterId pair is passed to every table's DAO call.
            switch (tableId)
            {
                case DramevioTableId.Applicant:
                    data = _dao.SelectApplicantRecentlyAdded(maxRows, afterId);
                    break;
                case DramevioTableId.Company:
                    data = _dao.SelectCompanyRecentlyAdded(maxRows, afterId);
                    break;
                case DramevioTableId.Contact:
                    data = _dao.SelectContactRecentlyAdded(maxRows, afterId);
                    break;
                case DramevioTableId.Job:
                    data = _dao.SelectJobRecentlyAdded(maxRows, afterId);
                    break;
                case DramevioTableId.Placement:
                    data = _dao.SelectPlacementRecentlyAdded(maxRows, afterId);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("tableId");
            }

            return CreateBusinessObjects(data, tableId);
        }

        /// <summary>
        /// The default of 36 rows applies to every table. An unsupported tableId throws before any
        /// DAO call.
        /// </summary>
        public ICollection<IRecordHubItem> SelectRecommended(DramevioTableId tableId, int maxRows = 36)
        {
            ICollection<IRecordHubItemSelectDto> data;

            // Each table's "recommended" list comes from its own query: Applicant uses a
            // recommended query, Job uses hot jobs and Placement uses recently started placements.
            switch (tableId)
            {
                case DramevioTableId.Applicant:
                    data = _dao.SelectApplicantRecommended(maxRows);
                    break;
                case DramevioTableId.Company:
                    // For Company and Contact, "recommended" means lapsed records. The age
                    // threshold comes from the global Contact.ElapsedMonths setting, resolved on
                    // every call.
                    data = _dao.SelectCompanyLapsed(maxRows, IoC.Resolve<IGlobalSettingManager>().Contact.ElapsedMonths);
                    break;
                case DramevioTableId.Contact:
                    // Uses the same ElapsedMonths setting as the Company case, resolved separately
                    // on this path.
                    data = _dao.SelectContactLapsed(maxRows, IoC.Resolve<IGlobalSettingManager>().Contact.ElapsedMonths);
                    break;
                case DramevioTableId.Job:
                    data = _dao.SelectJobHot(maxRows);
                    break;
                case DramevioTableId.Placement:
                    data = _dao.SelectPlacementRecentlyStarted(maxRows);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("tableId");
            }

            return CreateBusinessObjects(data, tableId);
        }

        /// <summary>
        /// The default of 36 rows applies here too, and tables outside the five supported ones
        /// throw.
        /// </summary>
        public ICollection<IRecordHubItem> SelectTrending(DramevioTableId tableId, int maxRows = 36)
        {
            ICollection<IRecordHubItemSelectDto> data;

            switch (tableId)
            {
                // Each table has its own meaning of "trending": valuable applicants, jobs expiring
                // soon and placements ending soon.
                case DramevioTableId.Applicant:
                    data = _dao.SelectApplicantValuable(maxRows);
                    break;
                case DramevioTableId.Company:
                    // Company and Contact use their own trending queries, while the other tables
                    // map trending onto different measures.
                    data = _dao.SelectCompanyTrending(maxRows);
                    break;
                case DramevioTableId.Contact:
                    data = _dao.SelectContactTrending(maxRows);
                    break;
                case DramevioTableId.Job:
                    data = _dao.SelectJobExpiringSoon(maxRows);
                    break;
                case DramevioTableId.Placement:
                    data = _dao.SelectPlacementEndingSoon(maxRows);
                    break;
                default:
                    // Tables outside the five supported ones throw here, as in the other hub
                    // selectors.
                    throw new ArgumentOutOfRangeException("tableId");
            }

            return CreateBusinessObjects(data, tableId);
        }

        /// <summary>
        /// This creates the administrator database account through a connection opened with the
        /// supplied elevated login. It returns false and sets errorMessage if that connection
        /// cannot be opened. The class's DataProxy is replaced during the call.
        /// </summary>
        public bool CreateAdminAccount(IGlobalSettingManager globalSettingManager, ICredential currentCredential, string elevatedUsername, string elevatedPassword, out string errorMessage)
        {
            // success changes only when the DAO reports that the account was created.
            var success = false;
            // errorMessage is filled only when the elevated connection fails to open. A false
            // result with an empty message therefore means the connection opened but the DAO did
            // not create the account.
            errorMessage = string.Empty;
            // The elevated credential reuses the server, database and internet-login settings of
            // the current one, so only the user name and password differ.
            var elevatedCredential = new Credential
            {
                ServerName = currentCredential.ServerName,
                DatabaseName = currentCredential.DatabaseName,
                UserName = elevatedUsername,
                Password = elevatedPassword,
                LoginUsingInternet = currentCredential.LoginUsingInternet,
                LoginUrl = currentCredential.LoginUrl,
                UrlPort = currentCredential.UrlPort
            };

            // The two boolean arguments here are false, while the connection rebuilt afterwards
            // passes true, true; the 15 is passed in both.
            DataProxy = new DatabaseProxy(new ConnectionPoolSqlClient(elevatedCredential.GetConnectionString(false, false,
                "<admin-login-application-id>",
                15)));

            // Rebuilds DataProxy from the current credential, on a failed open and at the end.
            void RestoreCurrentProxy() => DataProxy = new DatabaseProxy(new ConnectionPoolSqlClient(currentCredential.GetConnectionString(true, true,
                "<admin-login-application-id>",
                15)));

            // On a failed open the method returns straight away, after DataProxy is rebuilt from
            // the current credential.
            try
            {
                // Opening the connection tests the elevated credentials before any work is done
                // with them.
                DataProxy.Connection.Open();
            }
            catch (Exception exception)
            {
                // Only the exception's message is kept; the exception itself is not rethrown.
                errorMessage = exception.Message;
                RestoreCurrentProxy();
                return false;
            }

            // A 16-character password is generated here. It is stored in global settings only if
            // the account is created, and CommitAll persists it.
            var plainTextPassword = SecurityHelper.GenerateRandomPassword(16);

            // The DAO receives the plain-text password and runs over the elevated DataProxy that
            // was set above.
            if (_dao.CreateAdminAccount(plainTextPassword))
            {
                // The admin user name is derived from the database actually connected to. For
                // example, a database named Recruit gives "Recruit_dramevioadmin".
                globalSettingManager.Data.AdminUserId = $"{DataProxy.Connection.Database}_dramevioadmin";
                // The plain-text password is handed to the settings object, which decides how to
                // store it.
                globalSettingManager.Data.SetPlainTextAdminPassword(plainTextPassword);
                // CommitAll(true) saves both the user id and the password set just above.
                globalSettingManager.CommitAll(true);
                success = true;
            }

            // The proxy is rebuilt from the current credential whether or not creation succeeded,
            // returning later calls to the normal login.
            RestoreCurrentProxy();
            // Reaching this line means the connection opened, so errorMessage is still empty.
            return success;
        }


        /// <summary>
        /// The DAO's record counts are returned as an unmapped DTO.
        /// </summary>
        public IMainRecordsExistSelectDto GetMainRecordsExists()
        {
            return _dao.GetMainRecordCounts();
        }

        /// <summary>
        /// The DAO's check result is returned directly.
        /// </summary>
        public bool VerifyDatabaseConnection()
        {
            return _dao.VerifyDatabaseConnection();
        }

        /// <summary>
        /// The source table goes as an int and the ids as a comma string. Each row becomes an
        /// IMarketingPerson with its XML collections parsed.
        /// </summary>
        public ICollection<IMarketingPerson> SelectPersonForMarketing(DramevioTableId sourceTableId, IEnumerable<int> recordIdList)
        {
            var data = _dao.SelectPersonForMarketing((int)sourceTableId, ListHelper.ConvertIntListToCommaString(recordIdList));
            return CreateBusinessObjects(data);
        }

        /// <summary>
        /// Every row returned by the DAO becomes one IContactMarketingData.
        /// </summary>
        public ICollection<IContactMarketingData> SelectContactsForMarketing(DramevioTableId sourceTableId, IEnumerable<int> recordIdList)
        {
            var data = _dao.SelectContactForMarketing((int)sourceTableId, ListHelper.ConvertIntListToCommaString(recordIdList));

            return CreateBusinessObjects(data);
        }

        /// <summary>
        /// The contact information object comes straight from the DAO.
        /// </summary>
        public IContactInfoData GetContactInformation(DramevioTableId tableId, int recordId, int userId)
        {
            return _dao.GetContactInformation((int)tableId, recordId, userId);
        }

        /// <summary>
        /// Person ids are checked for the given user, and every result is stamped as an Applicant
        /// record.
        /// </summary>
        public ICollection<IMainRecordStatusCheck> GetPersonStatusCheck(IEnumerable<int> idList, int userId)
        {
            var data = _dao.GetPersonStatusCheck(ListHelper.ConvertIntListToCommaString(idList), userId);
            return CreateBusinessObjects(data, DramevioTableId.Applicant);
        }

        /// <summary>
        /// Checks Company records for the given user and stamps each result with the Company table.
        /// </summary>
        public ICollection<IMainRecordStatusCheck> GetCompanyStatusCheck(IEnumerable<int> idList, int userId)
        {
            var data = _dao.GetCompanyStatusCheck(ListHelper.ConvertIntListToCommaString(idList), userId);
            return CreateBusinessObjects(data, DramevioTableId.Company);
        }

        /// <summary>
        /// Checks Contact records for the given user and stamps each result with the Contact table.
        /// </summary>
        public ICollection<IMainRecordStatusCheck> GetContactStatusCheck(IEnumerable<int> idList, int userId)
        {
            var data = _dao.GetContactStatusCheck(ListHelper.ConvertIntListToCommaString(idList), userId);
            return CreateBusinessObjects(data, DramevioTableId.Contact);
        }

        /// <summary>
        /// Checks Job records for the given user and stamps each result with the Job table.
        /// </summary>
        public ICollection<IMainRecordStatusCheck> GetJobStatusCheck(IEnumerable<int> idList, int userId)
        {
            var data = _dao.GetJobStatusCheck(ListHelper.ConvertIntListToCommaString(idList), userId);
            return CreateBusinessObjects(data, DramevioTableId.Job);
        }

        /// <summary>
        /// Checks Placement records for the given user and stamps each result with the Placement
        /// table.
        /// </summary>
        public ICollection<IMainRecordStatusCheck> GetPlacementStatusCheck(IEnumerable<int> idList, int userId)
        {
            var data = _dao.GetPlacementStatusCheck(ListHelper.ConvertIntListToCommaString(idList), userId);
            return CreateBusinessObjects(data, DramevioTableId.Placement);
        }

        /// <summary>
        /// Persons whose XML yields no person are left out of the result by the mapper.
        /// </summary>
        public ICollection<IPersonCvMarketingData> GetPersonCvMarketingData(IEnumerable<int> idList)
        {
            var data = _dao.GetPersonCvMarketingData(ListHelper.ConvertIntListToCommaString(idList));
            return CreateBusinessObjects(data);
        }

        /// <summary>
        /// Contacts whose XML yields no contact are left out of the result by the mapper.
        /// </summary>
        public ICollection<IContactCvMarketingData> GetContactCvMarketingData(IEnumerable<int> idList)
        {
            var data = _dao.GetContactCvMarketingData(ListHelper.ConvertIntListToCommaString(idList));
            return CreateBusinessObjects(data);
        }

        public ICollection<IMarketingData> GetRecordMarketingData(DramevioTableId tableId, int recordId, CommunicationMethodRecordType communicationType)
        {
            // Other channels are rejected with an exception here, before
            // MarketingCleansedDataSelect would silently return an empty list for them.
            if (communicationType != CommunicationMethodRecordType.Sms && communicationType != CommunicationMethodRecordType.Email)
            {
                throw new ArgumentOutOfRangeException("communicationType", communicationType, null);
            }

            // Only one of the three id lists is filled, picked by the source table. Other tables,
            // including Job and Placement, are not supported.
            switch (tableId)
            {
                case DramevioTableId.Applicant:
                    // A single-element array wraps the one record id. The other two lists are
                    // null, so only the applicant filter is used.
                    return MarketingCleansedDataSelect(new[] { recordId }, null, null, communicationType);
                case DramevioTableId.Contact:
                    return MarketingCleansedDataSelect(null, new[] { recordId }, null, communicationType);
                case DramevioTableId.Company:
                    return MarketingCleansedDataSelect(null, null, new[] { recordId }, communicationType);
                default:
                    throw new ArgumentOutOfRangeException("tableId", tableId, null);
            }
        }

        /// <summary>
        /// The DAO's link ids and names are returned raw. The three-argument overload builds typed
        /// links from them.
        /// </summary>
        public IAssociatedRecordLinkIds GetAssociatedRecordLinkIds(DramevioTableId tableId, int recordId)
        {
            return _dao.GetAssociatedRecordLinkIds((int)tableId, recordId);
        }

        /// <summary>
        /// Builds the non-primary links for a record. Each link is added only when its id is
        /// greater than zero; a null id compares false and is skipped. Links come in Company,
        /// Contact, Applicant, Job order, and all carry primaryRecordId.
        /// </summary>
        public List<ITableRecordId> GetAssociatedRecordLinkIds(DramevioTableId tableId, int recordId, int primaryRecordId)
        {
            // Calls the two-argument overload and then expands its single result into a list of
            // links.
            var data = GetAssociatedRecordLinkIds(tableId, recordId);
            var list = new List<ITableRecordId>();

            // A null result from the DAO gives an empty list rather than null.
            if (data != null)
            {
                if (data.CompanyId > 0)
                {
                    list.Add(new TableRecordId(DramevioTableId.Company, data.CompanyId.Value)
                    {
                        Name = data.CompanyName,
                        PrimaryId = primaryRecordId,
                        IsPrimary = false
                    });
                }
                if (data.ContactId > 0)
                {
                    list.Add(new TableRecordId(DramevioTableId.Contact, data.ContactId.Value)
                    {
                        Name = PersonNameHelper.FullName(data.ContactFirstName, data.ContactLastName),
                        PrimaryId = primaryRecordId,
                        IsPrimary = false
                    });
                }
                if (data.ApplicantId > 0)
                {
                    list.Add(new TableRecordId(DramevioTableId.Applicant, data.ApplicantId.Value)
                    {
                        Name = PersonNameHelper.FullName(data.ApplicantFirstName, data.ApplicantLastName),
                        PrimaryId = primaryRecordId,
                        IsPrimary = false
                    });
                }
                if (data.JobId > 0)
                {
                    list.Add(new TableRecordId(DramevioTableId.Job, data.JobId.Value)
                    {
                        Name = data.JobTitle,
                        PrimaryId = primaryRecordId,
                        IsPrimary = false
                    });
                }
            }

            return list;
        }

        /// <summary>
        /// machineName is passed to the DAO. Only the document activity history is parsed, from its
        /// XML column.
        /// </summary>
        public IActiveWorkData GetActiveWorkData(int userId, string machineName)
        {
            var data = _dao.GetActiveWorkData(userId, machineName);
            return new ActiveWorkData
            {
                DocumentActivityHistory = XmlDataHelper.MapXmlData<IDocumentActivityHistory>(data.DocumentActivityHistoryData)
            };
        }

        /// <summary>
        /// The ids are sent as a comma string. Each returned row keeps its own table id from the
        /// data.
        /// </summary>
        public ICollection<IRecordImageData> GetRecordImageData(DramevioTableId tableId, IEnumerable<int> recordIdList)
        {
            var data = _dao.GetRecordImageData((int)tableId, ListHelper.ConvertIntListToCommaString(recordIdList));
            return CreateBusinessObjects(data);
        }

        /// <summary>
        /// When no row comes back, an empty RecordImagePermissionGroup is returned instead of null.
        /// With several rows, the first is used.
        /// </summary>
        public RecordImagePermissionGroup GetRecordImage(DramevioTableId tableId, int recordId)
        {
            // Reuses the list query with a one-element array, so the single-record lookup goes
            // through the same mapping as a list lookup.
            var data = GetRecordImageData(tableId, new[] { recordId });
            if (data == null || data.Count == 0)
                return new RecordImagePermissionGroup();
            return data.First().RecordImagePermissionGroup;
        }

        public IChildRecordCountDto GetChildRecordCount(DramevioTableId tableId, int recordId)
        {
            // Only Applicant, Company, Contact and Job are supported. Placement and any other
            // table throw before the data layer is called.
            if (tableId != DramevioTableId.Applicant && tableId != DramevioTableId.Company && tableId != DramevioTableId.Contact &&
                tableId != DramevioTableId.Job)
            {
                throw new NotSupportedException("Unsupported DramevioTableId passed to GetChildRecordCount");
            }

            // tableId is sent as an int only after it passes the check above.
            return _dao.GetChildRecordCount((int)tableId, recordId);
        }

        /// <summary>
        /// The result is positive when the server clock is ahead of this PC. For example, a server
        /// at 10:00:05 and a PC at 10:00:00 give +5 seconds. Both sides use local DateTime values.
        /// </summary>
        public TimeSpan GetPcServerTimeDifference()
        {
            DateTime serverTime = _dao.ServerDateTimeSelect();
            // pcTime is read after the server query has returned, so the time that return takes
            // lowers the result slightly below the true offset.
            DateTime pcTime = DateTime.Now;

            return serverTime - pcTime;
        }

        /// <summary>
        /// The database name is passed as given, and the size rows are returned unmapped.
        /// </summary>
        public ICollection<IDatabaseSizeInfo> GetDatabaseSizeInfo(string databaseName)
        {
            return _dao.GetDatabaseSizeInfo(databaseName);
        }

        public IBulkEmailSendStatistics GetBulkEmailDataStatistics(IEnumerable<int> recordIdList, int? searchId, IEnumerable<int> searchFlags, int? recordGroupId, DramevioTableId sourceTableId)
        {
            // The record ids and search flags become comma strings. The nullable searchId and
            // recordGroupId are passed on unchanged.
            return _dao.GetBulkEmailDataStatistics(ListHelper.ConvertIntListToCommaString(recordIdList), searchId,
                ListHelper.ConvertIntListToCommaString(searchFlags), recordGroupId, (int)sourceTableId);
        }

        public void AgentLastRunUpdate()
        {
            // The method returns nothing, so any result of the update stays inside the DAO.
            _dao.AgentLastRunUpdate();
        }

        public int MinutesSinceAgentLastRunSelect()
        {
            // The DAO's integer is returned as the number of minutes.
            return _dao.AgentLastRunSelect();
        }

        public int DatabaseIdSelect()
        {
            // The id comes straight from the DAO.
            return _dao.DatabaseIdSelect();
        }

        /// <summary>
        /// Unlike CreateAdminAccount, which swaps DataProxy itself, this method leaves the switch
        /// to ElevatedAccountHelper and passes it this class's DAO.
        /// </summary>
        public bool RecoveryModelRestore()
        {
            // The previous proxy is restored after the call, also when it throws.
            return ElevatedAccountHelper.RunAsElevatedAccount(_dao, () => _dao.RecoveryModelRestore());
        }

        public bool TempUserDataDelete()
        {
            // The DAO's boolean is returned unchanged.
            return _dao.TempUserDataDelete();
        }

        public bool AccessGroupValidForApplicant(int recordId)
        {
            // Each AccessGroupValidFor method checks one record of its own table and returns the
            // DAO's boolean.
            return _dao.AccessGroupValidForApplicant(recordId);
        }

        public bool AccessGroupValidForCompany(int recordId)
        {
            return _dao.AccessGroupValidForCompany(recordId);
        }

        /// <summary>
        /// The prefix is passed as given, and the procedure names come back as plain strings.
        /// </summary>
        public ICollection<string> GetStoredProcedures(string prefix)
        {
            return _dao.GetStoredProcedures(prefix);
        }

        public bool ExecuteSql(string sql)
        {
            // The SQL text is handed to the DAO unchanged, and its boolean result is returned.
            return _dao.ExecuteSql(sql);
        }

        public bool AccessGroupValidForContact(int recordId)
        {
            return _dao.AccessGroupValidForContact(recordId);
        }

        public ICollection<IRecordModificationUserCount> SelectRecordModificationAuditCount(DateTime fromDate, DateTime toDate,
            ReferenceRecordAuditType? auditType)
        {
            // A null audit type is passed as null, and otherwise the enum's integer value is
            // passed.
            return _dao.SelectRecordModificationAuditCount(fromDate, toDate, auditType != null ? (int)auditType : null);
        }

        /// <summary>
        /// The counts come back as a single string that is not parsed here.
        /// </summary>
        public string LoadSearchRecordCounts()
        {
            return _dao.LoadSearchRecordCounts();
        }

        public bool AccessGroupValidForJob(int recordId)
        {
            return _dao.AccessGroupValidForJob(recordId);
        }

        public bool AccessGroupValidForPlacement(int recordId)
        {
            return _dao.AccessGroupValidForPlacement(recordId);
        }

        /// <summary>
        /// When preview is true, the same call is expected to return the summary rows without
        /// applying the change; this is a reading of the flag's name, as only the passing through
        /// is shown. A null accessGroupId is passed on as null.
        /// </summary>
        public ICollection<IBulkAccessGroupUpdate> BulkApplicantAccessGroupUpdate(IEnumerable<int> recordIdList, int? accessGroupId, bool preview)
        {
            // The ids become a comma string and the nullable group id is passed as it is. Each
            // returned row describes one change from an old group to a new one, with its record
            // count.
            var data = _dao.BulkApplicantAccessGroupUpdate(ListHelper.ConvertIntListToCommaString(recordIdList), accessGroupId, preview);
            return CreateBusinessObjects(data);
        }

        public ICollection<IBulkAccessGroupUpdate> BulkCompanyAccessGroupUpdate(IEnumerable<int> recordIdList, int? accessGroupId, bool preview)
        {
            // Takes the same inputs and returns the same kind of rows as the applicant version,
            // for companies.
            var data = _dao.BulkCompanyAccessGroupUpdate(ListHelper.ConvertIntListToCommaString(recordIdList), accessGroupId, preview);
            return CreateBusinessObjects(data);
        }

        public ICollection<IBulkAccessGroupUpdate> BulkContactAccessGroupUpdate(IEnumerable<int> recordIdList, int? accessGroupId, bool preview)
        {
            // Takes the same inputs and returns the same kind of rows as the applicant version,
            // for contacts.
            var data = _dao.BulkContactAccessGroupUpdate(ListHelper.ConvertIntListToCommaString(recordIdList), accessGroupId, preview);
            return CreateBusinessObjects(data);
        }

        /// <summary>
        /// Only the listed contact and communication fields are copied onto each Person; other
        /// Person members keep their defaults.
        /// </summary>
        public ICollection<IPerson> SelectJobPlacementContactCommunications(int recordId, DramevioTableId tableId,
            IEnumerable<int> additionalContactIdList, IEnumerable<int> additionalPersonIdList, bool includeRecordLinks, int userId)
        {
            // Two separate comma strings carry the extra contact ids and the extra person ids.
            // includeRecordLinks and userId are passed through.
            var data = _dao.SelectJobPlacementContactCommunications(recordId, (int)tableId, ListHelper.ConvertIntListToCommaString(additionalContactIdList),
                ListHelper.ConvertIntListToCommaString(additionalPersonIdList), includeRecordLinks, userId);

            var recordList = new List<IPerson>();
            foreach (var record in data)
            {
                // Each row becomes a new Person, and the result keeps the order of the rows.
                var item = new Person
                {
                    Id = record.Id,
                    LinkedCompanyContactId = record.LinkedCompanyContactId,
                    PrimaryLocation = record.PrimaryLocation,
                    FirstName = record.FirstName,
                    LastName = record.LastName,
                    DefaultEmail = record.DefaultEmail,
                    DefaultTelephone = record.DefaultTelephone,
                    DefaultTelephoneExtension = record.DefaultTelephoneExtension,
                    DefaultMobile = record.DefaultMobile,
                    LinkedCompanyId = record.LinkedCompanyId,
                    LinkedCompanyName = record.LinkedCompanyName
                };
                recordList.Add(item);
            }

            return recordList;
        }

        public bool BulkStatusUpdate(IEnumerable<int> recordIdList, DramevioTableId tableId, int modifiedUserId, int statusId)
        {
            // The ids become a comma string and the table goes as an int. statusId is passed as it
            // is.
            return _dao.BulkStatusUpdate(ListHelper.ConvertIntListToCommaString(recordIdList), (int)tableId, modifiedUserId, statusId);
        }

        public bool BulkAssigneeUpdate(IEnumerable<int> recordIdList, DramevioTableId tableId, int modifiedUserId, int ownerUserId,
            ThreeStateCheck ownerOptionState, ThreeStateCheck watcherOptionState, ThreeStateCheck faoOptionState, string comment)
        {
            // Each ThreeStateCheck option is sent as its int value, and the comment is passed
            // unchanged.
            return _dao.BulkAssigneeUpdate(ListHelper.ConvertIntListToCommaString(recordIdList), (int)tableId, modifiedUserId, ownerUserId,
                (int)ownerOptionState, (int)watcherOptionState, (int)faoOptionState, comment);
        }

        public ICollection<int> CheckRecordsAreInAccessGroup(DramevioTableId tableId, IEnumerable<int> idList)
        {
            // The ints returned by the DAO are passed back without mapping.
            return _dao.CheckRecordsAreInAccessGroup((int)tableId, ListHelper.ConvertIntListToCommaString(idList));
        }
    }
}
