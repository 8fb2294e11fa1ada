/*
 * Captures, validates, checks for duplicates and saves a new company contact, on top of the base
 * main-record person super manager. The current workspace item holds the contact's data;
 * CreateRecord must run first so that item exists. The validation properties read the item
 * together with the mandatory field settings. Saving completes the workspace and communication
 * data and stamps the creating user. It then inserts the item with its groups, job functions,
 * keywords, custom fields, addresses, communications, sources, owners, documents and marketing
 * preferences in one call, refreshes related records and clears the collected state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces;
using Ixledor.Dramevio.Interfaces.Comments.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Companies.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessLogic;
using Ixledor.Dramevio.Interfaces.MediaAdvertising.BusinessLogic;
using Ixledor.Dramevio.Interfaces.MediaAdvertising.BusinessObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessLogic;
using Ixledor.Dramevio.Interfaces.RecordOwnership.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Services;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Settings.MandatoryFields;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessLogic;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Lib.Documents;
using Ixledor.Dramevio.Mediator;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class CompanyContactSuperManager : BaseMainRecordPersonSuperManager<ICompanyContact, IMandatoryFieldsContact>,
        ICompanyContactSuperManager
    {
        #region Fields

        /// <summary>
        /// Built on first access of CompanyContactManager and reused afterwards.
        /// </summary>
        private ICompanyContactManager _companyContactManager;
        /// <summary>
        /// Resolved from the IoC container on first access of DuplicateManager.
        /// </summary>
        private IPersonManager _duplicateManager;
        private ICompanyManager _companyManager;
        private readonly IGlobalSettingManager _globalSettingManager;

        #endregion



        #region Constructors

        /// <summary>
        /// Creates the super manager used to capture and save a new company contact.
        /// </summary>
        /// <param name="cacheService"></param>
        /// <param name="mandatoryFields"></param>
        /// <param name="userProxy"></param>
        /// <param name="keywordRecordLinkManager"></param>
        /// <param name="userFieldValueManager"></param>
        /// <param name="binaryDataHelper"></param>
        /// <param name="recordSourceManager"></param>
        /// <param name="commentSuperManager"></param>
        /// <param name="documentSuperManager"></param>
        /// <param name="recordGroupLinkManager"></param>
        /// <param name="recordOwnerManager"></param>
        /// <param name="dataProxy"></param>
        /// <param name="applicantTypeLinkManager"></param>
        /// <param name="globalSettingManager"></param>
        /// <param name="communicationMethodIdPhone"></param>
        /// <param name="communicationMethodIdMobile"></param>
        /// <param name="communicationMethodIdEmail"></param>
        /// <param name="communicationMethodIdWeb"></param>
        /// <param name="usersCurrencyId"></param>
        public CompanyContactSuperManager(
            IMainNewRecordCacheService cacheService,
            IMandatoryFieldsContact mandatoryFields,
            IKeywordRecordLinkManager keywordRecordLinkManager,
            IUserFieldValueManager userFieldValueManager,
            IRecordSourceManager recordSourceManager,
            ICommentSuperManager commentSuperManager,
            IDocumentSuperManager documentSuperManager,
            IRecordGroupLinkManager recordGroupLinkManager,
            IRecordOwnerManager recordOwnerManager,
            IApplicantTypeLinkManager applicantTypeLinkManager,
            IBinaryDataHelper binaryDataHelper,
            IGlobalSettingManager globalSettingManager,
            int? communicationMethodIdPhone,
            int? communicationMethodIdMobile,
            int? communicationMethodIdEmail,
            int? communicationMethodIdWeb,
            int? usersCurrencyId,
            IUserProxy userProxy = null,
            IDataProxy dataProxy = null) :

            base(cacheService,
                 DramevioTableId.CompanyContact,
                 userProxy,
                 dataProxy,
                 mandatoryFields,
                 keywordRecordLinkManager,
                 userFieldValueManager,
                 recordSourceManager,
                 commentSuperManager,
                 documentSuperManager,
                 recordGroupLinkManager,
                 recordOwnerManager,
                 applicantTypeLinkManager,
                 binaryDataHelper,
                 communicationMethodIdPhone,
                 communicationMethodIdMobile,
                 communicationMethodIdEmail,
                 communicationMethodIdWeb,
                 usersCurrencyId)
        {
            _globalSettingManager = globalSettingManager;
        }

        #endregion

        #region Properties

        public ICompanyManager CompanyManager
        {
            get
            {
                // Created on first access from the current user and data proxies, then reused for
                // the life of this super manager.
                return _companyManager ?? (_companyManager = new CompanyManager(UserProxy, DataProxy));
            }
        }

        public ICompanyContactManager CompanyContactManager
        {
            get
            {
                // Same lazy pattern; this instance owns the workspaces used by CreateRecord and
                // IsDetailsValid, while the insert in SuperSave goes through a separately resolved
                // manager.
                return _companyContactManager ?? (_companyContactManager = new CompanyContactManager(UserProxy, DataProxy));
            }
        }

        public IPersonManager DuplicateManager => _duplicateManager ?? (_duplicateManager = IoC.Resolve<IPersonManager>());

        #endregion

        #region IBaseMainRecordSuperManager interface implementation

        /// <summary>
        /// Combined with short-circuit &amp;&amp;, so evaluation stops at the first failing check.
        /// Email, web address, phone and access group are also checked inside IsDetailsValid, so
        /// they run twice when details pass.
        /// </summary>
        public override bool IsValid => IsDetailsValid && IsKeywordsValid && IsCustomFieldsAssignedAndValid && IsAssigneesValid && IsSummaryValid && IsBirthDateValid && IsQuickNoteValid && IsWebAddressValid && IsEmailAddressValid && IsPhoneNumberValid && IsAccessGroupValid && IsJobTitleValid;

        public override bool IsDetailsValid
        {
            get
            {
                // Fails at once when the manager has no single workspace or that workspace reports
                // itself invalid. The checks below run in a fixed order and the first failure
                // returns false.
                if (CompanyContactManager.SingleWorkspace == null || !CompanyContactManager.SingleWorkspace.IsValid)
                {
                    return false;
                }

                if (!IsCompanyValid)
                {
                    return false;
                }

                if (!IsNameValid)
                {
                    return false;
                }

                if (!IsCommunicationGroupValid)
                {
                    return false;
                }

                if (!IsAddressValid)
                {
                    return false;
                }

                if (!IsCompanyDepartmentValid)
                {
                    return false;
                }

                if (!IsAccessGroupValid)
                {
                    return false;
                }

                if (!IsContactLevelValid)
                {
                    return false;
                }

                if (!IsTypeValid)
                {
                    return false;
                }

                if (!IsCategoryValid)
                {
                    return false;
                }

                if (!IsStatusValid)
                {
                    return false;
                }

                if (!IsRecruitsForValid)
                {
                    return false;
                }

                if (!IsEmailAddressValid)
                {
                    return false;
                }

                if (!IsWebAddressValid)
                {
                    return false;
                }

                if (!IsPhoneNumberValid)
                {
                    return false;
                }

                return true;

            }
        }

        /// <summary>
        /// With no workspace or a null CompanyId the lifted comparison with 0 yields false, so the
        /// contact counts as invalid; a CompanyId of 7 passes.
        /// </summary>
        public bool IsCompanyValid => CurrentWorkSpace?.Item.CompanyId > 0;

        /// <summary>
        /// Contacts have no category rule, so this override always passes.
        /// </summary>
        public override bool IsCategoryValid => true;

        /// <summary>
        /// Contacts have no type rule, so this override always passes.
        /// </summary>
        public override bool IsTypeValid => true;

        public bool IsAddressValid
        {
            get
            {
                var currentWorkSpace = CurrentWorkSpace;

                // A missing workspace or a primary address id of 0 or less fails the check.
                return (currentWorkSpace != null) && (currentWorkSpace.Item.PrimaryAddressId > 0);
            }
        }

        public bool IsCompanyDepartmentValid
        {
            get
            {
                // && binds tighter than ||, so when the department is not required this passes
                // even without a workspace; otherwise it needs a workspace and a department id
                // above 0.
                return !MandatoryFields.IsDepartmentRequired || (CurrentWorkSpace != null) && (CurrentWorkSpace.Item.CompanyDepartmentId > 0);
            }
        }

        public bool IsContactLevelValid
        {
            get
            {
                var currentWorkSpace = CurrentWorkSpace;
                // Unlike the other checks, a missing workspace counts as valid here; only a
                // contact level of 0 fails.
                return currentWorkSpace == null || (currentWorkSpace.Item.ContactLevel != 0);
            }
        }

        /// <summary>
        /// Fails without a workspace; otherwise the short comment must meet the configured minimum
        /// length.
        /// </summary>
        public bool IsQuickNoteValid => CurrentWorkSpace != null && CurrentWorkSpace.Item.ShortComment.IsMinimumLength(MandatoryFields.QuickNoteMinimumLength);

        /// <summary>
        /// When recruits-for is required, at least one id must have been added through
        /// AddRecruitsForId.
        /// </summary>
        public bool IsRecruitsForValid => !MandatoryFields.IsRecruitsForRequired || RecruitsForLinkCount() > 0;

        /// <summary>
        /// Reads the workspace item without a null check, so a workspace must exist before this is
        /// evaluated.
        /// </summary>
        public bool IsBirthDateValid => DateTimeHelper.IsDatePartsValid(CurrentWorkSpace.Item.BirthDay, CurrentWorkSpace.Item.BirthMonth, CurrentWorkSpace.Item.BirthYear);

        #endregion

        #region IBaseMainRecordSuperManager internal methods

        private int RecruitsForLinkCount()
        {
            // A list that was never created counts as zero.
            return JobFunctionIds?.Count ?? 0;
        }

        protected override void CaptureRecordSaveCache()
        {
            // Without a cache service, or when the cache object is not a new-contact cache object,
            // nothing is captured, including the base capture.
            if (RecordCacheService == null || !(RecordSaveCacheObject is IMainNewContactCacheObject))
            {
                return;
            }

            base.CaptureRecordSaveCache();
            // Runs after the base capture so the stored cache includes what the base just
            // captured.
            UpdateCache();
        }

        protected override void UpdateCache()
        {
            // The as-cast yields null when the cache object is not a new-contact cache object, and
            // that null is what gets saved.
            RecordCacheService?.SaveRecordCache(RecordCacheService?.CacheObject as IMainNewContactCacheObject);
        }

        public override void CreateRecord(bool overwriteExisting, ICompanyContact businessObject = null)
        {
            // Overwriting clears every workspace of the manager and drops the current one, so a
            // fresh workspace is created below. Without overwriting, an existing workspace is kept
            // and the business object argument is ignored.
            if (overwriteExisting)
            {
                CompanyContactManager.ClearWorkspaces();
                CurrentWorkSpace = null;
            }
            if (CurrentWorkSpace == null)
            {
                CurrentWorkSpace = CompanyContactManager.CreateWorkSpaceForInsert(businessObject);
            }
        }

        public bool SaveRecord(string imageFilePath, byte[] imageBytes, int? imageDocumentId)
        {
            // Captures the profile image before the insert, using the profile-image document
            // category and the configured default document name, or "Profile Image" when that
            // setting is null.
            CaptureRecordImageData(DramevioTableId.Person, CommittedRecordId, imageFilePath, imageBytes, IoC.Resolve<IListItemManager>().GetSpecialDocumentCategoryId(Ixledor.Dramevio.Lib.Documents.DocumentType.ProfileImage), IoC.Resolve<IGlobalSettingManager>().Defaults.ProfileImageDefaultDocumentName ?? "Profile Image");
            // Returns true only when the insert produced an id above zero.
            return SuperSave();
        }

        private bool SuperSave()
        {
            // Completion steps run before the creator fields and the insert, so the inserted item
            // and communication items carry completed data.
            CompleteWorkspaceData();
            base.CompleteCommunications();

            // Requires UserProxy and its User to be set; the creating user's id and names are
            // copied onto the item.
            CurrentWorkSpace.Item.CreatedUserId = UserProxy.User.Id;
            CurrentWorkSpace.Item.CreatedUserFirstName = UserProxy.User.FirstName;
            CurrentWorkSpace.Item.CreatedUserLastName = UserProxy.User.LastName;

            // Marketing preferences, for example those set by ApplyConsentOptionsFromCompany, are
            // passed to the insert as a separate argument.
            var consentPreferences = CurrentWorkSpace.Item.MarketingPreferences;
            // The single assigned record source is wrapped in a one-item list, or passed as null
            // when none is assigned.
            CommittedRecordId = IoC.Resolve<ICompanyContactManager>().SuperInsert(CurrentWorkSpace.Item,
                  RecordGroupIdList,
                  JobFunctionIds,
                  AssignedKeywordRecordLinks,
                  AssignedCustomFieldValues,
                  AddressSuperManager?.AddressLinkManager.AllDirtyItems,
                  CommunicationSuperManager?.CommunicationManager?.AllDirtyItems,
                  AssignedRecordSources != null ? new List<IRecordSource> { AssignedRecordSources } : null,
                  AssignedRecordOwners,
                  DocumentSuperManager.GetNewSingleDocumentObjects(DramevioTableId.Document, 0),
                  consentPreferences);

            // Writes the new id back so SetLastCommittedItem and the refresh messages see the
            // committed record.
            CurrentWorkSpace.Item.Id = CommittedRecordId;

            CompanyContactManager.SetLastCommittedItem(CurrentWorkSpace.Item);

            // Refreshes the linked person record by its PersonId so views of that person pick up
            // the new contact.
            IoC.Resolve<IDramevioMediatorMessageService>().RefreshRecordData(this, DramevioTableId.Person, CurrentWorkSpace.Item.PersonId);

            // A null previous contact id compares false, so the refresh is skipped both for null
            // and for ids of 0 or less.
            if (CurrentWorkSpace.Item.PreviousCompanyContactId > 0)
            {
                IoC.Resolve<IDramevioMediatorMessageService>().RefreshRecordData(this, DramevioTableId.CompanyContact, (int)CurrentWorkSpace.Item.PreviousCompanyContactId);
            }

            // Clearing comes after every step that reads the workspace item.
            ClearAllItems();

            return CommittedRecordId > 0;
        }

        #endregion

        #region CompanyContactSuperManager methods

        /// <summary>
        /// Links the new contact to an existing person; the workspace must already exist.
        /// </summary>
        public void AssignExistingPersonId(int personId)
        {
            CurrentWorkSpace.Item.PersonId = personId;
        }

        public void AddRecruitsForId(int recruitsForId)
        {
            // The list is created lazily and repeated ids are skipped, so adding 5 twice leaves
            // one entry.
            if (JobFunctionIds == null)
            {
                JobFunctionIds = new List<int>();
            }
            if (JobFunctionIds.Contains(recruitsForId))
            {
                return;
            }
            JobFunctionIds.Add(recruitsForId);
        }
        public void ClearRecruitsForIdList()
        {
            // Does nothing when no list has been created yet.
            JobFunctionIds?.Clear();
        }

        public override int GetPossibleDuplicateCount()
        {
            var personManager = IoC.Resolve<IPersonManager>();

            // Clears the stored duplicate list so the next GetPossibleDuplicateRecords call
            // queries again, and marks the duplicate check as required.
            DuplicateRecords = null;
            IsDuplicateCheckRequired = true;

            // Without a workspace all five criteria are passed as null.
            return personManager.SelectPossibleContactDuplicateCount(
                CurrentWorkSpace?.Item.FirstName,
                CurrentWorkSpace?.Item.LastName,
                CurrentWorkSpace?.Item.DefaultTelephone,
                CurrentWorkSpace?.Item.DefaultUrl,
                CurrentWorkSpace?.Item.DefaultEmail);
        }

        public override ICollection<IPersonDuplicate> GetPossibleDuplicateRecords()
        {
            var personManager = IoC.Resolve<IPersonManager>();

            // Returns the stored list when one is set; GetPossibleDuplicateCount resets it to
            // null.
            if (DuplicateRecords != null)
            {
                return DuplicateRecords;
            }

            return SetupDuplicateRecordList(personManager.SelectPossibleContactDuplicate(
                CurrentWorkSpace?.Item.FirstName,
                CurrentWorkSpace?.Item.LastName,
                CurrentWorkSpace?.Item.DefaultTelephone,
                CurrentWorkSpace?.Item.DefaultUrl,
                CurrentWorkSpace?.Item.DefaultEmail));
        }

        //Consent Options
        public void ApplyConsentOptionsFromCompany(List<IMarketingPreference> marketingPreferences)
        {
            // A null list leaves the item's existing preferences unchanged.
            if (marketingPreferences == null)
            {
                return;
            }

           // Changes the caller's preference objects in place: each Id is reset to 0 and each is
           // rebound to this contact's table and the item's id at the time of the call.
           foreach (var option in marketingPreferences)
            {
                option.Id = 0;
                option.RecordId = CurrentWorkSpace.Item.Id;
                option.TableId = DramevioTableId.CompanyContact;
            }
            // Assigns the same list instance, so later changes to it by the caller show up on the
            // item.
            CurrentWorkSpace.Item.MarketingPreferences = marketingPreferences;
        }


        #endregion

        #region ICompanyContactSuperManager Members
        /// <summary>
        /// Explicit interface member that exposes the base name check through
        /// ICompanyContactSuperManager.
        /// </summary>
        bool ICompanyContactSuperManager.IsNameValid => base.IsNameValid;



        #endregion

    }
}
