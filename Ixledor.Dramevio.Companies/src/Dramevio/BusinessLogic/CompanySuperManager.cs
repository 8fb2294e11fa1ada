/*
 * Manages creating one new company record: it validates a single company workspace against
 * mandatory-field settings and saves the company with its links, address, communications, profile
 * image and marketing preferences in one insert call. CreateRecord must run first, because it sets
 * CurrentWorkSpace, which almost every validity property and the save read. IsValid and
 * IsDetailsValid combine the individual field checks. Several checks only apply when the matching
 * MandatoryFields flag is set. JobFunctionIds holds the "recruits for" selections added through
 * AddRecruitsForId. DuplicateCompanies caches the duplicate lookup: GetPossibleDuplicateCount
 * clears it and GetPossibleDuplicateRecords fills it on first use.
 */
namespace Ixledor.Dramevio.BusinessLogic
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Ixledor.Common.Interfaces.BusinessObjects;
    using Ixledor.Common.Interfaces.DataAccessObjects;
    using Ixledor.Common.Interfaces.Managers;
    using Ixledor.Common.Lib.Enums;
    using Ixledor.Common.Lib.Extensions;
    using Ixledor.Common.Lib.Infrastructure;
    using Ixledor.Common.Lib.Infrastructure.BinaryData;
    using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
    using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Companies.BusinessLogic;
    using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Comments.BusinessLogic;
    using Ixledor.Dramevio.Interfaces.Documents.BusinessLogic;
    using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Keywords.BusinessLogic;
    using Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.MediaAdvertising.BusinessLogic;
    using Ixledor.Dramevio.Interfaces.MediaAdvertising.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessLogic;
    using Ixledor.Dramevio.Interfaces.RecordOwnership.BusinessLogic;
    using Ixledor.Dramevio.Interfaces.RecordOwnership.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Services;
    using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
    using Ixledor.Dramevio.Interfaces.Settings.MandatoryFields;
    using Ixledor.Dramevio.Interfaces.UserFields.BusinessLogic;
    using Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects;
    using Ixledor.Dramevio.Lib.Common;
    using Ixledor.Dramevio.Lib.Documents;

    /// <summary>
    /// Company-specific layer over the shared main-record super manager; the base receives
    /// DramevioTableId.Company plus the shared link, document and comment managers from the
    /// constructor.
    /// </summary>
    public class CompanySuperManager : BaseMainRecordSuperManager<ICompany, IMandatoryFieldsCompany>, ICompanySuperManager
    {
        private ICompanyManager _companyManager;
        private ICompanyManager _duplicateCompanyManager;

        public CompanySuperManager(
            IMainNewRecordCacheService cacheService,
            IMandatoryFieldsCompany mandatoryFields,
            IKeywordRecordLinkManager keywordRecordLinkManager,
            IUserFieldValueManager userFieldValueManager,
            IRecordSourceManager recordSourceManager,
            ICommentSuperManager commentSuperManager,
            IDocumentSuperManager documentSuperManager, 
            IRecordGroupLinkManager recordGroupLinkManager,
            IRecordOwnerManager recordOwnerManager,
            IApplicantTypeLinkManager applicantTypeLinkManager,
            IBinaryDataHelper binaryDataHelper,
            int? communicationMethodIdPhone,
            int? communicationMethodIdMobile,
            int? communicationMethodIdEmail,
            int? communicationMethodIdIdUrl,
            int? usersCurrencyId,
            int? imageCategoryId = null,
            IUserProxy userProxy = null,
            IDataProxy dataProxy = null)
            : base(cacheService, DramevioTableId.Company, userProxy, dataProxy, keywordRecordLinkManager, userFieldValueManager, recordSourceManager, commentSuperManager, documentSuperManager, recordGroupLinkManager, recordOwnerManager, mandatoryFields, binaryDataHelper, applicantTypeLinkManager, communicationMethodIdPhone, communicationMethodIdEmail, communicationMethodIdIdUrl, usersCurrencyId)
        {
        }

        /// <summary>
        /// When a workspace exists and its item reports no type selected, the address group and its
        /// parts count as valid; otherwise the base rule decides. With a null workspace the base
        /// rule also decides.
        /// </summary>
        public override bool IsAddressGroupValid => (this.CurrentWorkSpace != null && !this.CurrentWorkSpace.Item.IsTypeSelected) || base.IsAddressGroupValid;

        public override bool IsAddressValid => (this.CurrentWorkSpace != null && !this.CurrentWorkSpace.Item.IsTypeSelected) || base.IsAddressValid;

        public override bool IsPostCodeValid => (this.CurrentWorkSpace != null && !this.CurrentWorkSpace.Item.IsTypeSelected) || base.IsPostCodeValid;

        public override bool IsLocationValid => (this.CurrentWorkSpace != null && !this.CurrentWorkSpace.Item.IsTypeSelected) || base.IsLocationValid;

        /// <summary>
        /// Tells the base address validation that having either of the address options is enough,
        /// rather than all of them.
        /// </summary>
        protected override MandatoryFieldEitherAllOption AddressValidationOption => MandatoryFieldEitherAllOption.Either;

        /// <summary>
        /// Created on first access from the current user and data proxies and reused afterwards;
        /// CreateRecord and IsDetailsValid both work through this instance.
        /// </summary>
        public ICompanyManager CompanyManager => _companyManager ?? (_companyManager = new CompanyManager(this.UserProxy, this.DataProxy));

        /// <summary>
        /// A second, independent manager instance, so duplicate work does not share workspaces with
        /// CompanyManager.
        /// </summary>
        public ICompanyManager DuplicateCompanyManager => _duplicateCompanyManager ?? (_duplicateCompanyManager = new CompanyManager(this.UserProxy, this.DataProxy));

        /// <summary>
        /// Every listed check must pass; &amp;&amp; stops at the first failure, so later checks are
        /// not evaluated once one fails.
        /// </summary>
        public override bool IsValid => this.IsDetailsValid && this.IsKeywordsValid && this.IsCustomFieldsAssignedAndValid && this.IsAssigneesValid && this.IsWebAddressValid && this.IsEmailAddressValid && this.IsPhoneNumberValid && this.IsAccessGroupValid && this.IsSummaryValid;

        public override bool IsDetailsValid
        {
            get
            {
                // Checks the manager's single workspace rather than CurrentWorkSpace, so this
                // fails until CreateRecord has produced exactly the workspace it reads.
                if (this.CompanyManager.SingleWorkspace == null || !this.CompanyManager.SingleWorkspace.IsValid)
                    return false;
                if (!this.IsNameValid)
                    return false;
                if (!this.IsCompanyTypeValid)
                    return false;
                if (!this.IsCommunicationGroupValid)
                    return false;
                // The individual address, post code and location checks only run when the grouped
                // address check fails, so a valid group makes them irrelevant.
                if (!this.IsAddressGroupValid)
                {
                    if (!this.IsAddressValid)
                        return false;
                    if (!this.IsPostCodeValid)
                        return false;
                    if (!this.IsLocationValid)
                        return false;
                }

                if (!this.IsCategoryValid)
                    return false;
                if (!this.IsStatusValid)
                    return false;
                if (!this.IsIndustryValid)
                    return false;
                if (!this.IsBusinessTypeValid)
                    return false;
                if (!this.IsCompanySizeValid)
                    return false;
                if (!this.IsRecruitsForValid)
                    return false;
                if (!this.IsBusinessSectorValid)
                    return false;
                if (!this.IsEmailAddressValid)
                    return false;
                if (!this.IsWebAddressValid)
                    return false;
                if (!this.IsPhoneNumberValid)
                    return false;
                return true;
            }
        }

        /// <summary>
        /// Category and type are never blocking for companies; company type is covered by
        /// IsCompanyTypeValid instead.
        /// </summary>
        public override bool IsCategoryValid => true;

        public override bool IsTypeValid => true;

        /// <summary>
        /// Requires a workspace and a name passing IsMinimumLength(1), so a null workspace fails
        /// this check.
        /// </summary>
        public bool IsNameValid => this.CurrentWorkSpace != null && this.CurrentWorkSpace.Item.Name.IsMinimumLength(1);

        public bool IsIndustryValid
        {
            get
            {
                // When industry is not mandatory the check passes even without a workspace. When
                // it is mandatory, an id of 0 (nothing chosen) fails and an id of 12 passes.
                if (this.MandatoryFields.IsIndustryRequired)
                {
                    var workSpace = this.CurrentWorkSpace;
                    return workSpace != null && (workSpace.Item.IndustryListItemId > 0);
                }
                else
                {
                    return true;
                }
            }
        }

        public bool IsBusinessTypeValid
        {
            get
            {
                if (this.MandatoryFields.IsBusinessTypeRequired)
                {
                    var workSpace = this.CurrentWorkSpace;
                    return workSpace != null && (workSpace.Item.BusinessTypeListItemId > 0);
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// At least one of the five role flags must be set; a company that is none of customer,
        /// agency, supplier, competitor or umbrella is invalid.
        /// </summary>
        public bool IsCompanyTypeValid => this.CurrentWorkSpace != null && (this.CurrentWorkSpace.Item.IsCustomer || this.CurrentWorkSpace.Item.IsAgency || this.CurrentWorkSpace.Item.IsSupplier || this.CurrentWorkSpace.Item.IsCompetitor || this.CurrentWorkSpace.Item.IsUmbrella);

        public bool IsCompanySizeValid
        {
            get
            {
                if (this.MandatoryFields.IsCompanySizeRequired)
                {
                    var workSpace = this.CurrentWorkSpace;
                    return workSpace != null && (workSpace.Item.CompanySizeListItemId > 0);
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// A null JobFunctionIds list counts as zero links, so it fails only when the field is
        /// mandatory.
        /// </summary>
        public bool IsRecruitsForValid => !this.MandatoryFields.IsRecruitsForRequired || this.RecruitsForLinkCount() > 0;

        /// <summary>
        /// Passes with no workspace; otherwise only the NoDisclosure sector value fails.
        /// </summary>
        public bool IsBusinessSectorValid => this.CurrentWorkSpace is null || this.CurrentWorkSpace.Item.BusinessSector != BusinessSector.NoDisclosure;

        protected override bool PostSaveCommitActions(ICompany record)
        {
            // The base result is discarded, so this override always reports success.
            base.PostSaveCommitActions(record);

            return true;
        }

        private int RecruitsForLinkCount()
        {
            // Null list yields 0 rather than throwing.
            return this.JobFunctionIds?.Count ?? 0;
        }

        protected override void CompleteWorkspaceData()
        {
            base.CompleteWorkspaceData();
        }

        protected override void CaptureRecordSaveCache()
        {
            // Capture happens only when a cache service exists and the pending cache object is the
            // company-specific type; both the base capture and the save run only in that case.
            if (RecordCacheService != null && RecordSaveCacheObject is IMainNewCompanyCacheObject)
            {
                base.CaptureRecordSaveCache();
                this.UpdateCache();
            }
        }

        protected override void UpdateCache()
        {
            // The cast yields null if the service's cache object is not a company cache object,
            // and nothing is saved when the service itself is null.
            base.RecordCacheService?.SaveRecordCache(this.RecordCacheService?.CacheObject as IMainNewCompanyCacheObject);
        }

        public override void CreateRecord(bool overwriteExisting, ICompany businessObject = null)
        {
            // Overwriting discards all existing workspaces and the current reference before a
            // fresh one is created.
            if (overwriteExisting)
            {
                this.CompanyManager.ClearWorkspaces();
                this.CurrentWorkSpace = null;
            }

            // Reuses an existing workspace when one is present, so repeated calls without
            // overwrite keep the data entered so far.
            if (this.CompanyManager.WorkSpaceCount == 0)
            {
                this.CompanyManager.CreateWorkSpaceForInsert();
            }

            // CurrentWorkSpace and the manager's single workspace are kept as the same object,
            // which IsDetailsValid relies on.
            this.CurrentWorkSpace = this.CompanyManager.SingleWorkspace;
        }

        public bool SaveRecord(string imageFilePath, byte[] imageData)
        {
            // Stages the profile image against the CompanyImage table under the special image
            // document category; the document name comes from global settings, falling back to
            // "Profile Image" when that setting is null.
            CaptureRecordImageData(DramevioTableId.CompanyImage, CommittedRecordId, imageFilePath, imageData, IoC.Resolve<IListItemManager>().GetSpecialDocumentCategoryId(DocumentType.Image), IoC.Resolve<IGlobalSettingManager>().Defaults.ProfileImageDefaultDocumentName ?? "Profile Image");

            return this.SuperSave();
        }

        private bool SuperSave()
        {
            // Workspace and communication data are completed first so the item and dirty
            // communication items passed to the insert are up to date.
            this.CompleteWorkspaceData();
            this.CompleteCommunications();

            // Stamps the creating user from the user proxy; this dereferences CurrentWorkSpace and
            // UserProxy.User, so both must be set.
            this.CurrentWorkSpace.Item.CreatedUserId = this.UserProxy.User.Id;
            this.CurrentWorkSpace.Item.CreatedUserFirstName = this.UserProxy.User.FirstName;
            this.CurrentWorkSpace.Item.CreatedUserLastName = this.UserProxy.User.LastName;

            var marketingPreferences = CurrentWorkSpace.Item.MarketingPreferences;

            var companyManager = IoC.Resolve<ICompanyManager>();

            // Uses a manager resolved from the IoC container rather than the CompanyManager
            // property. Address and communication items are passed as null when their super
            // managers are absent, and the single record source is wrapped in a one-item list or
            // sent as null.
            this.CommittedRecordId = companyManager.SuperInsert(
                this.CurrentWorkSpace.Item,
                this.RecordGroupIdList,
                this.JobFunctionIds,
                this.AssignedKeywordRecordLinks,
                this.AssignedCustomFieldValues,
                this.AddressSuperManager?.AddressManager.AllDirtyItems,
                this.CommunicationSuperManager?.CommunicationManager?.AllDirtyItems,
                this.AssignedRecordSources != null ? new List<IRecordSource> { this.AssignedRecordSources } : null,
                this.AssignedRecordOwners,
                this.DocumentSuperManager.GetNewSingleDocumentObjects(DramevioTableId.Invalid),
                marketingPreferences);
            // The returned id is written back to the item before it is recorded as the last
            // committed item.
            this.CurrentWorkSpace.Item.Id = this.CommittedRecordId;

            companyManager.SetLastCommittedItem(this.CurrentWorkSpace.Item);
            // Cleared only after the insert and bookkeeping, since the insert reads the assigned
            // links and values that this resets.
            this.ClearAllItems();

            // Success means the insert returned a positive id; 0 or a negative id reports failure.
            return this.CommittedRecordId > 0;
        }

        public void AddRecruitsForId(int recruitsForId)
        {
            // Created on demand so the first added id does not need an existing list.
            if (this.JobFunctionIds == null)
            {
                this.JobFunctionIds = new List<int>();
            }

            // Keeps ids unique: adding 5 twice leaves a single 5 in the list.
            if (this.JobFunctionIds.Contains(recruitsForId))
                return;

            this.JobFunctionIds.Add(recruitsForId);
        }

        public void ClearRecruitsForIdList()
        {
            this.JobFunctionIds?.Clear();
        }

        /// <summary>
        /// Cached result of the duplicate lookup; null means it must be fetched again.
        /// </summary>
        private ICollection<ICompany> DuplicateCompanies { get; set; }

        public override int GetPossibleDuplicateCount()
        {
            var companyManager = IoC.Resolve<ICompanyManager>();

            // Clearing the cache here makes the next GetPossibleDuplicateRecords query fresh data
            // for the current values, and the flag marks that a duplicate check is needed.
            DuplicateCompanies = null;
            IsDuplicateCheckRequired = true;

            // Matches on name, known-as name, default telephone, URL and email of the current
            // workspace item, which must not be null.
            return companyManager.SelectPossibleDuplicateCount(this.CurrentWorkSpace.Item.Name, this.CurrentWorkSpace.Item.KnownAs, this.CurrentWorkSpace.Item.DefaultTelephone, this.CurrentWorkSpace.Item.DefaultUrl, this.CurrentWorkSpace.Item.DefaultEmail);
        }

        public ICollection<ICompany> GetPossibleDuplicateRecords()
        {
            var companyManager = IoC.Resolve<ICompanyManager>();

            // Queries once with the same five values and returns the cached collection on later
            // calls until GetPossibleDuplicateCount resets it.
            return DuplicateCompanies ?? (DuplicateCompanies = companyManager.SelectPossibleDuplicate(this.CurrentWorkSpace.Item.Name, this.CurrentWorkSpace.Item.KnownAs, this.CurrentWorkSpace.Item.DefaultTelephone, this.CurrentWorkSpace.Item.DefaultUrl, this.CurrentWorkSpace.Item.DefaultEmail));
        }
    }
}
