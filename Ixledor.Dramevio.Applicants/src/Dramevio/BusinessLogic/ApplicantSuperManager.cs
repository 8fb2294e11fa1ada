/*
 * Builds, validates and saves a new applicant (person) record together with its work preferences,
 * location and industry links, employment history placements, CV document and profile image.
 * Validation is a set of properties that stop at the first failing check and depend on the
 * mandatory field settings. CreateRecord prepares the person and work preference workspaces.
 * SaveRecord stores the CV inputs in shared properties and then runs SuperSave, which completes
 * the workspaces (including the CV document), stamps the creator and sends every part to a single
 * SuperInsert call. PostSaveCommitActions then commits the location links, industry links, work
 * preferences and placements against the new id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.Applicants.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Comments.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Comments.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Documents.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Locations.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Locations.BusinessObjects;
using Ixledor.Dramevio.Interfaces.MediaAdvertising.BusinessLogic;
using Ixledor.Dramevio.Interfaces.MediaAdvertising.BusinessObjects;
using Ixledor.Dramevio.Interfaces.People.BusinessLogic;
using Ixledor.Dramevio.Interfaces.People.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessLogic;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessObjects;
using Ixledor.Dramevio.Interfaces.RecordOwnership.BusinessLogic;
using Ixledor.Dramevio.Interfaces.RecordOwnership.BusinessObjects;
using Ixledor.Dramevio.Interfaces.References.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Services;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Settings.MandatoryFields;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessLogic;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Documents;
using Ixledor.Dramevio.Lib.People;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// Specialises the base person super manager for the Applicant table, using
    /// IMandatoryFieldsApplicant to decide which applicant fields must be filled in.
    /// </summary>
    public class ApplicantSuperManager : BaseMainRecordPersonSuperManager<IPerson, IMandatoryFieldsApplicant>,
                                         IApplicantSuperManager
    {
        /// <summary>
        /// Backing field for ApplicantManager; stays null until that property is first read.
        /// </summary>
        private IApplicantManager _applicantManager;
        /// <summary>
        /// Supplies the default CV document name in AssignCvDocument and AddCvDocument; other
        /// methods resolve the global settings through IoC instead.
        /// </summary>
        private readonly IGlobalSettingManager _globalSettingManager;
        /// <summary>
        /// Backing field for DuplicateManager; filled from IoC on first access.
        /// </summary>
        private IPersonManager _duplicateManager;

        #region Construtors
        /// <summary>
        /// Passes DramevioTableId.Applicant to the base so that the shared person logic works
        /// against the applicant table; the optional communication method ids and the user currency
        /// are forwarded unchanged.
        /// </summary>
        public ApplicantSuperManager(
            IMainNewRecordCacheService cacheService,
            IMandatoryFieldsApplicant mandatoryFields,
            IKeywordRecordLinkManager keywordRecordLinkManager,
            IUserFieldValueManager userFieldValueManager,
            IRecordSourceManager recordSourceManager,
            ICommentSuperManager commentSuperManager,
            IDocumentSuperManager documentSuperManager,
            ILocationRecordLinkManager locationRecordLinkManager,
            IIndustryRecordLinkManager industryRecordLinkManager,
            IRecordGroupLinkManager recordGroupLinkManager,
            IRecordOwnerManager recordOwnerManager,
            IReferenceManager referenceManager,
            IGlobalSettingManager globalSettingManager,
            IPersonWorkPreferencesManager personWorkPreferencesManager,
            IPlacementManager placementManager,
            IApplicantTypeLinkManager applicantTypeLinkManager,
            IBinaryDataHelper binaryDataHelper,
            int? usersCurrencyId,
            int? communicationMethodIdPhone = null,
            int? communicationMethodIdMobile = null,
            int? communicationMethodIdEmail = null,
            int? communicationMethodIdWeb = null,
            int? imageCategoryId = null,
            IUserProxy userProxy = null,
            IDataProxy dataProxy = null)
            : base(
                cacheService,
                DramevioTableId.Applicant,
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
                null,
                binaryDataHelper,
                communicationMethodIdPhone,
                communicationMethodIdMobile,
                communicationMethodIdEmail,
                communicationMethodIdWeb,
                usersCurrencyId)
        {
            // ImageCategoryId is get-only, so this constructor is the only place it is set.
            ImageCategoryId = imageCategoryId;
            _globalSettingManager = globalSettingManager;
            ReferenceManager = referenceManager;
            LocationRecordLinkManager = locationRecordLinkManager;
            IndustryRecordLinkManager = industryRecordLinkManager;
            PersonWorkPreferencesManager = personWorkPreferencesManager;
            PlacementManager = placementManager;
            // Starts empty so that SuperSave's JobIds ?? JobIdList expression always passes a
            // list, never null.
            JobIdList = new List<int>();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Set by SaveRecord after buzz word conversion; when null or empty, AssignCvDocument
        /// creates no CV document, and IsCvDocumentValid fails if a CV is required.
        /// </summary>
        public string CvDocumentText { get; set; }
        public int? ImageCategoryId { get; }
        /// <summary>
        /// Supplies the CV file name when present and is written to the cache;
        /// PostSaveCommitActions resets it to null after a successful run.
        /// </summary>
        public string CvDocumentPath { get; set; }
        /// <summary>
        /// Sent to SuperInsert tagged as CvParserType.Daxtra and copied into the cache object as
        /// the CV XML content.
        /// </summary>
        public string CvParsedData { get; set; }
        /// <summary>
        /// May be null on entry; AssignCvDocument then fills it from the bytes of CvDocumentText,
        /// and the converted value stays on the property.
        /// </summary>
        public byte[] CvDocumentBytes { get; set; }
        /// <summary>
        /// Overrides JobIdList in SuperSave whenever it is non-null, even if it is an empty list.
        /// </summary>
        public List<int> JobIds { get; set; }

        /// <summary>
        /// The applicant manager to use
        /// </summary>
        public IApplicantManager ApplicantManager
        {
            // Created on first read with the current user and data proxies and reused afterwards;
            // SuperSave does not use it and resolves its own IApplicantManager from IoC.
            get { return _applicantManager ?? (_applicantManager = new ApplicantManager(UserProxy, DataProxy, null)); }
        }

        /// <summary>
        /// Returns the duplicate manager for this BusinessSuperManager.
        /// </summary>
        /// <value>The duplicate manager</value>
        public IPersonManager DuplicateManager
        {
            // Resolved from the IoC container once and cached for the life of this instance.
            get { return _duplicateManager ?? (_duplicateManager = IoC.Resolve<IPersonManager>()); }
        }

        /// <summary>
        /// The location record link manager property
        /// </summary>
        public ILocationRecordLinkManager LocationRecordLinkManager { get; }
        /// <summary>
        /// the industry record link manager property
        /// </summary>
        public IIndustryRecordLinkManager IndustryRecordLinkManager { get; }

        /// <summary>
        /// The reference manager
        /// </summary>
        public IReferenceManager ReferenceManager { get; }

        /// <summary>
        /// The person work perferences manager to use
        /// </summary>
        public IPersonWorkPreferencesManager PersonWorkPreferencesManager { get; }

        /// <summary>
        /// The placement manager to use
        /// </summary>
        public IPlacementManager PlacementManager { get; }

        /// <summary>
        /// The person submission level manager property
        /// </summary>
        public IPersonSubmissionLevelManager PersonSubmissionLevelManager { get; }

        /// <summary>
        /// The work preferences work space
        /// </summary>
        public IWorkspace<IPersonWorkPreferences> WorkPreferencesWorkSpace { get; private set; }

        /// <summary>
        /// The job id list to use
        /// </summary>
        public List<int> JobIdList { get; }

        /// <summary>
        /// Gets a value indicating whether the work arrangement is valid or not
        /// </summary>
        public bool IsWorkArrangementsValid => (!MandatoryFields.IsWorkArrangementRequired || WorkPreferencesWorkSpace?.Item.HasWorkArrangementSet ==true);

        #endregion

        #region Valid Properties

        /// <summary>
        /// Overridden to use the downward call technique
        /// </summary>
        /// <value><c>true</c> if this instance is valid; otherwise, <c>false</c>.</value>
        public override bool IsValid
        {
            // Checks run in a fixed order and the first failure returns false, so properties later
            // in the list are not evaluated once an earlier one fails.
            get
            {
                if (!IsDetailsValid) return false;
                if (!IsCvDocumentValid) return false;
                if (!IsWorkPreferencesValid) return false;
                if (!IsEmploymentHistoryValid) return false;
                if (!IsKeywordsValid) return false;
                if (!IsCustomFieldsAssignedAndValid) return false;
                if (!IsAssigneesValid) return false;
                if (!IsSummaryValid) return false;
                if (!IsWebAddressValid) return false;
                if (!IsEmailAddressValid) return false;
                if (!IsPhoneNumberValid) return false;
                if (!IsAccessGroupValid) return false;
                return true;
            }
        }

        /// <summary>
        /// Returns true if each of the necessary mandatory fields contain valid data
        /// </summary>
        public override bool IsDetailsValid
        {
            get
            {
                // A missing or invalid single person workspace fails the details before any
                // field-level rule is checked.
                if (PersonManager.SingleWorkspace == null || !PersonManager.SingleWorkspace.IsValid) return false;
                if (!IsNameValid) return false;
                if (!IsBirthDateValid) return false;
                if (!IsCommunicationGroupValid) return false;
                if (!IsAddressGroupValid) return false;
                if (!IsAvailabilityDateValid) return false;
                if (!IsNoticePeriodValid) return false;
                if (!IsQuickNoteValid) return false;
                if (!IsRecordSourceValid) return false;
                if (!IsEmailAddressValid) return false;
                if (!IsWebAddressValid) return false;
                if (!IsPhoneNumberValid) return false;
                return true;
            }
        }

        /// <summary>
        /// Every check except job title returns true when its mandatory flag is off; the flagged
        /// checks, and the job title check in all cases, read
        /// PersonWorkPreferencesManager.CurrentWorkspace directly, so a work preference workspace
        /// must exist before this is read.
        /// </summary>
        public bool IsWorkPreferencesValid
        {
            get
            {
                if (!IsWorkPreferencesJobTitleValid) return false;
                if (!IsWorkPreferencesJobFunctionValid) return false;
                if (!IsWorkPreferencesWorkCapacityValid) return false;
                if (!IsWorkPreferencesWorkTypeValid) return false;
                if (!IsWorkPreferencesDesiredPayValid) return false;
                if (!IsWorkPreferencesSectorValid) return false;
                if (!IsWorkPreferencesLocationsValid) return false;
                if (!IsWorkPreferencesIndustriesValid) return false;
                if (!IsWorkArrangementsValid) return false;
                return true;
            }
        }

        /// <summary>
        /// Returns true if the birth date field data is valid, taking into account whether the birth date is mandatory
        /// </summary>
        public bool IsBirthDateValid
        {
            get
            {
                // IsBirthDateRequired is passed as both of the last two arguments, so
                // DateTimeHelper judges the day, month and year parts against that one flag.
                return DateTimeHelper.IsDatePartsValid(
                    CurrentWorkSpace.Item.BirthDay,
                    CurrentWorkSpace.Item.BirthMonth,
                    CurrentWorkSpace.Item.BirthYear,
                    MandatoryFields.IsBirthDateRequired,
                    MandatoryFields.IsBirthDateRequired
                    );
            }
        }

        /// <summary>
        /// Valid when neither an interval nor a period is entered; once either is entered, both are
        /// required.
        /// </summary>
        public bool IsNoticePeriodValid
        {
            get
            {
                // If no notice period defined, ok to be valid
                if (CurrentWorkSpace != null && (CurrentWorkSpace.Item.NoticeInterval != NoticeType.Null || CurrentWorkSpace.Item.NoticePeriod != 0))
                {
                    // If nothing selected for notice period type, its an error
                    return (CurrentWorkSpace.Item.NoticeInterval != NoticeType.Null &&
                            CurrentWorkSpace.Item.NoticePeriod > 0);
                }
                // Reached when there is no current workspace or no notice data at all.
                return true;
            }
        }

        /// <summary>
        /// Availability date currently imposes no rule and always passes.
        /// </summary>
        public bool IsAvailabilityDateValid => true;

        /// <summary>
        /// Returns true if each of the necessary quick note field data is valid 
        /// </summary>
        public bool IsQuickNoteValid => CurrentWorkSpace != null && CurrentWorkSpace.Item.ShortComment
                                         .IsMinimumLength(MandatoryFields.QuickNoteMinimumLength);

        public bool IsCvDocumentValid
        {
            get
            {
                // When a CV is not mandatory, missing CV text is accepted.
                if (!MandatoryFields.IsCvRequired) return true;
                // Any non-empty CV text satisfies the requirement; the bytes and the path are not
                // checked.
                return CvDocumentText.IsMinimumLength(1);
            }
        }

        public bool IsWorkPreferencesJobTitleValid
        {
            get
            {
                // Unlike the other work preference checks, this one has no required flag and
                // relies only on the configured minimum length for the job title.
                return PersonWorkPreferencesManager.CurrentWorkspace.Item.JobTitle
                                                  .IsMinimumLength(MandatoryFields.JobTitleMinimumLength);
            }
        }

        public bool IsWorkPreferencesJobFunctionValid
        {
            get
            {
                if (MandatoryFields.IsJobFunctionRequired)
                {
                    // A null job function id becomes 0 through GetValueOrDefault, so a missing
                    // selection fails.
                    return
                        PersonWorkPreferencesManager.CurrentWorkspace.Item.JobFunctionListItemId.GetValueOrDefault() > 0;
                }
                return true;
            }
        }

        public bool IsWorkPreferencesWorkCapacityValid
        {
            get
            {
                if (!MandatoryFields.IsWorkCapacityRequired) return true;
                // At least one of part time or full time must be ticked.
                return PersonWorkPreferencesManager.CurrentWorkspace.Item.PartTime
                       || PersonWorkPreferencesManager.CurrentWorkspace.Item.FullTime;
            }
        }

        public bool IsWorkPreferencesWorkTypeValid
        {
            get
            {
                if (!MandatoryFields.IsWorkTypeRequired) return true;
                // At least one of permanent, contract or temporary work must be ticked.
                return PersonWorkPreferencesManager.CurrentWorkspace.Item.PermanentWorkRequired
                       || PersonWorkPreferencesManager.CurrentWorkspace.Item.ContractWorkRequired
                       || PersonWorkPreferencesManager.CurrentWorkspace.Item.TemporaryWorkRequired;
            }
        }

        public bool IsWorkPreferencesDesiredPayValid
        {
            get
            {
                if (MandatoryFields.IsDesiredPayRequired)
                {
                    // A positive permanent salary or a positive contract rate is enough; both at 0
                    // fails.
                    return (PersonWorkPreferencesManager.CurrentWorkspace.Item.PermanentSalaryRequired > 0
                            || PersonWorkPreferencesManager.CurrentWorkspace.Item.ContractRateRequired > 0);
                }
                return true;
            }
        }

        public bool IsWorkPreferencesSectorValid
        {
            get
            {
                if (!MandatoryFields.IsSectorRequired) return true;
                // At least one of the public, private or not-for-profit sectors must be ticked.
                return PersonWorkPreferencesManager.CurrentWorkspace.Item.PublicSector
                       || PersonWorkPreferencesManager.CurrentWorkspace.Item.PrivateSector
                       || PersonWorkPreferencesManager.CurrentWorkspace.Item.NotForProfitSector;
            }
        }

        public bool IsWorkPreferencesLocationsValid
        {
            get
            {
                if (!MandatoryFields.IsLocationRequired) return true;
                // Counts the location links currently held by the link manager, before any of them
                // are saved.
                return LocationRecordLinkManager.Count > 0;
            }
        }

        public bool IsWorkPreferencesIndustriesValid
        {
            get
            {
                if (!MandatoryFields.IsIndustryRequired) return true;
                // Same rule as locations, applied to the industry links.
                return IndustryRecordLinkManager.Count > 0;
            }
        }

        public bool IsEmploymentHistoryValid
        {
            get
            {
                // With employment required and no placements, this fails; otherwise every existing
                // placement workspace must be valid, even when employment is optional.
                if (MandatoryFields.IsEmploymentRequired && PlacementManager.WorkSpaceCount == 0) return false;
                return PlacementManager.IsAllWorkSpacesValid;
            }
        }

        #endregion


        #region PublicMethods
        /// <summary>
        /// overwriteExisting discards any person workspaces first; otherwise an existing current
        /// workspace is kept and only a missing one is created from businessObject.
        /// </summary>
        public override void CreateRecord(bool overwriteExisting, IPerson businessObject = null)
        {
            if (overwriteExisting)
            {
                PersonManager.ClearWorkspaces();
                CurrentWorkSpace = null;
            }

            if (CurrentWorkSpace == null)
            {
                CurrentWorkSpace = PersonManager.CreateWorkSpace(businessObject);
            }

            // Work preferences are always cleared and recreated whatever overwriteExisting is, so
            // earlier unsaved preferences are lost; if the manager is null,
            // WorkPreferencesWorkSpace keeps its previous value.
            if (PersonWorkPreferencesManager != null)
            {
                PersonWorkPreferencesManager.ClearWorkspaces();
                WorkPreferencesWorkSpace = PersonWorkPreferencesManager.CreateWorkSpaceForInsert();
            }
        }

        /// <summary>
        /// Stores the CV inputs and job ids on properties first, because AssignCvDocument,
        /// SuperSave and CaptureRecordSaveCache read them from there rather than from parameters.
        /// </summary>
        public bool SaveRecord(string imageFilePath, byte[] imageData,
                               string firstName, string lastName, string cvDocumentFilePath,
                               string cvText, byte[] cvBytes, string parsedCv, List<int> jobIds = null)
        {
            CvDocumentBytes = cvBytes;
            CvDocumentPath = cvDocumentFilePath;
            // The text is passed through SearchHelper.ConvertBuzzWordToCode before storage, so the
            // document search text and the cache hold the converted form.
            CvDocumentText = SearchHelper.ConvertBuzzWordToCode(cvText, true);
            CvParsedData = parsedCv;
            JobIds = jobIds;
            if (CanSaveImage)
            {
                // The profile image goes into the applicant profile image document category; its
                // name falls back to "Profile Image" when the settings default name is null.
                CaptureRecordImageData(
                    DramevioTableId.Applicant, CommittedRecordId, imageFilePath, imageData, 
                    IoC.Resolve<IListItemManager>().GetSpecialDocumentCategoryId(DocumentType.ApplicantProfileImage), 
                    IoC.Resolve<IGlobalSettingManager>().Defaults.ProfileImageDefaultDocumentName ?? "Profile Image");
            }

            // Returns true only when SuperSave obtains a positive record id.
            return (SuperSave());
        }

        /// <summary>
        /// Prepares document, record link and document file insert workspaces in the document super
        /// manager for the CV; nothing is committed here, and it runs from CompleteWorkspaceData
        /// during SuperSave.
        /// </summary>
        private void AssignCvDocument()
        {
            // Without CV text no document is prepared, even if CV bytes were supplied.
            if (string.IsNullOrEmpty(CvDocumentText)) return;

            // Without a path the name is the person's FirstAndLastName plus ".txt"; with a path
            // such as C:\cv\ann.docx only "ann.docx" is kept.
            var fileName = string.IsNullOrEmpty(CvDocumentPath) ? $"{CurrentWorkSpace.Item.FirstAndLastName}.txt" : Path.GetFileName(CvDocumentPath);
            var documentWorkSpace = DocumentSuperManager.DocumentManager.CreateWorkSpaceForInsert();
            var documentRecordLinkWorkSpace = DocumentSuperManager.DocumentRecordLinkManager.CreateWorkSpaceForInsert();
            var documentFileWorkSpace = DocumentSuperManager.DocumentFileManager.CreateWorkSpaceForInsert();

            documentWorkSpace.Item.FileName = fileName;
            documentWorkSpace.Item.Name = _globalSettingManager.Defaults.OriginalCvDefaultDocumentName;
            documentWorkSpace.Item.CategoryListItemId = GetOriginalCvDocumentCategoryListItemId();
            documentWorkSpace.Item.IsPrimary = true;
            documentWorkSpace.Item.IsDefault = true;
            documentWorkSpace.Item.TableId = DramevioTableId.Applicant;
            // RecordId stays 0 because the applicant id is not known until SuperInsert returns.
            documentWorkSpace.Item.RecordId = 0;
            documentWorkSpace.Item.RecordType = DocumentType.Original;
            // Text-only CVs get their bytes from the text, so FileContent and FileSize below are
            // never taken from a null array.
            if (CvDocumentBytes == null) CvDocumentBytes = CvDocumentText.ToBytes();

            documentFileWorkSpace.Item.DocumentId = documentWorkSpace.Item.Id;
            documentFileWorkSpace.Item.FileContent = CvDocumentBytes;
            documentFileWorkSpace.Item.FileSize = documentFileWorkSpace.Item.FileContent.Length;
            documentFileWorkSpace.Item.SearchText = CvDocumentText;
            documentFileWorkSpace.Item.FileName = fileName;
            documentFileWorkSpace.Item.FileDateTime = DateTime.Now;
            documentFileWorkSpace.Item.IsDefault = true;
            // The file is marked with the SevenZip compression and Internal encryption versions.
            documentFileWorkSpace.Item.CompressionVersion = PackVersion.SevenZip;
            documentFileWorkSpace.Item.EncryptionVersion = PackVersion.Internal;
            // The record link carries the document id and applicant table but no record id, which
            // is not yet known.
            documentRecordLinkWorkSpace.Item.DocumentId = documentWorkSpace.Item.Id;
            documentRecordLinkWorkSpace.Item.IsPrimary = true;
            documentRecordLinkWorkSpace.Item.TableId = DramevioTableId.Applicant;
        }

        /// <summary>
        /// Order matters: CompleteWorkspaceData must run before GetNewSingleDocumentObjects is
        /// read, so that the CV document workspaces built by AssignCvDocument are already present.
        /// </summary>
        private bool SuperSave()
        {
            CompleteWorkspaceData();
            CompleteCommunications();
            // The creator fields are copied from UserProxy.User, which therefore must be set
            // before saving.
            CurrentWorkSpace.Item.CreatedUserId = UserProxy.User.Id;
            CurrentWorkSpace.Item.CreatedUserFirstName = UserProxy.User.FirstName;
            CurrentWorkSpace.Item.CreatedUserLastName = UserProxy.User.LastName;

            var manager = IoC.Resolve<IApplicantManager>();
            // Person, parsed CV, work preferences, groups, keywords, custom fields, addresses,
            // links, communications, documents, record sources, owners, placements and marketing
            // preferences are sent in one call; parts whose manager is null are passed as null.
            CommittedRecordId = manager.SuperInsert(
                CurrentWorkSpace.Item,
                CvParsedData,
                CvParserType.Daxtra,
                WorkPreferencesWorkSpace?.Item,
                RecordGroupIdList,
                AssignedKeywordRecordLinks,
                AssignedCustomFieldValues,
                AddressSuperManager?.AddressManager.AllDirtyItems,
                LocationRecordLinkManager?.Items,
                IndustryRecordLinkManager?.Items,
                CommunicationSuperManager?.CommunicationManager?.AllDirtyItems,
                DocumentSuperManager.GetNewSingleDocumentObjects(), 
                AssignedRecordSources == null
                    ? null
                    : new[] { AssignedRecordSources },
                AssignedRecordOwners,
                PlacementManager?.AllDirtyItems,
                MarketingPreferenceManager?.AllDirtyItems,
                JobIds ?? JobIdList);

            // The returned id is written back to the item before it is recorded as the last
            // committed person and the working items are cleared.
            CurrentWorkSpace.Item.Id = CommittedRecordId;
            PersonManager.SetLastCommittedItem(CurrentWorkSpace.Item);
            ClearAllItems();
            // A zero or negative id returned by SuperInsert reports failure.
            return CommittedRecordId > 0;
        }

        /// <summary>
        /// Attaches a CV to an already saved person identified by personId; a null cvBytes returns
        /// true and does nothing.
        /// </summary>
        public bool AddCvDocument(int personId, string cvDocumentFilePath,
                               string cvText, byte[] cvBytes, string parsedCv)
        {
            if (cvBytes == null) return true;

            var documentWorkSpace = DocumentSuperManager.DocumentManager.CreateWorkSpaceForInsert();
            var documentRecordLinkWorkSpace = DocumentSuperManager.DocumentRecordLinkManager.CreateWorkSpaceForInsert();
            var documentFileWorkSpace = DocumentSuperManager.DocumentFileManager.CreateWorkSpaceForInsert();

            // Unlike AssignCvDocument, the name always comes from cvDocumentFilePath, with no
            // fallback built from the person's name.
            documentWorkSpace.Item.FileName = Path.GetFileName(cvDocumentFilePath);
            documentWorkSpace.Item.Name = _globalSettingManager.Defaults.OriginalCvDefaultDocumentName;
            documentWorkSpace.Item.CategoryListItemId = GetOriginalCvDocumentCategoryListItemId();
            documentWorkSpace.Item.IsPrimary = true;
            documentWorkSpace.Item.IsDefault = true;
            documentWorkSpace.Item.TableId = DramevioTableId.Applicant;
            documentWorkSpace.Item.RecordId = 0;

            documentFileWorkSpace.Item.DocumentId = documentWorkSpace.Item.Id;
            // The file workspace content is built from cvText, while the raw cvBytes are passed
            // separately to the document service below.
            documentFileWorkSpace.Item.FileContent = cvText.ToBytes();
            documentFileWorkSpace.Item.FileSize = documentFileWorkSpace.Item.FileContent.Length;
            documentFileWorkSpace.Item.SearchText = cvText;
            documentFileWorkSpace.Item.FileName = Path.GetFileName(cvDocumentFilePath);
            documentFileWorkSpace.Item.FileDateTime = DateTime.Now;
            documentFileWorkSpace.Item.IsDefault = true;
            documentFileWorkSpace.Item.CompressionVersion = PackVersion.SevenZip;
            documentFileWorkSpace.Item.EncryptionVersion = PackVersion.Internal;
            documentRecordLinkWorkSpace.Item.DocumentId = documentWorkSpace.Item.Id;
            documentRecordLinkWorkSpace.Item.IsPrimary = true;
            documentRecordLinkWorkSpace.Item.TableId = DramevioTableId.Applicant;

            // A new IDocument is resolved for each call and handed to AttachCvDocument, whose
            // result is returned.
            IDramevioDocumentService service = IoC.Resolve<IDramevioDocumentService>();
            IDocument document = IoC.Resolve<IDocument>();

            return service.AttachCvDocument(DocumentSuperManager, document, cvDocumentFilePath, cvText, cvBytes, personId, true, false, parsedCv);
        }

        /// <summary>
        /// Prefers the default document category of the Original system type, then any Original
        /// category, and as a last resort creates and commits a new default Original category named
        /// from the settings.
        /// </summary>
        private int GetOriginalCvDocumentCategoryListItemId()
        {
            var manager = IoC.Resolve<IListItemManager>();
            var listItem = manager.ItemsByType(DramevioListItemRecordType.DocumentCategory).FirstOrDefault(o => o.SystemType == (int)CategoryType.Original && o.IsDefault);
            if (listItem != null) return listItem.Id;

            listItem = manager.ItemsByType(DramevioListItemRecordType.DocumentCategory).FirstOrDefault(o => o.SystemType == (int)CategoryType.Original);
            if (listItem != null) return listItem.Id;

            // Only reached when no Original category exists; the commit happens at once, outside
            // SuperSave.
            var workpace = manager.CreateWorkSpaceForInsert();
            workpace.Item.SystemType = (int)CategoryType.Original;
            workpace.Item.IsDefault = true;
            workpace.Item.Name = IoC.Resolve<IGlobalSettingManager>().Defaults.OriginalCvDefaultDocumentName;
            workpace.Commit();
            return workpace.Item.Id;
        }

        /// <summary>
        /// Returns true when there are no links; otherwise SaveErrorDataArea is set first, so a
        /// failed commit is reported against the location links.
        /// </summary>
        private bool InsertApplicantLocationRecordLinks(int recordId)
        {
            if (LocationRecordLinkManager == null || LocationRecordLinkManager.Count == 0) return true;
            SaveErrorDataArea = MainRecordDataArea.LocationRecordLinks;
            foreach (var recordLink in LocationRecordLinkManager.Items)
            {
                // Each held link is copied into an insert workspace and stamped with the Applicant
                // table and the new record id before all are committed together.
                var linkWorkSpace = LocationRecordLinkManager.CreateWorkSpaceForInsert(recordLink);
                linkWorkSpace.Item.TableId = DramevioTableId.Applicant;
                linkWorkSpace.Item.RecordId = recordId;
            }
            return LocationRecordLinkManager.CommitAll();
        }

        /// <summary>
        /// Same pattern as the location links, applied to the industry links and their own error
        /// area.
        /// </summary>
        private bool InsertApplicantIndustryRecordLinks(int recordId)
        {
            if (IndustryRecordLinkManager == null || IndustryRecordLinkManager.Count == 0) return true;
            SaveErrorDataArea = MainRecordDataArea.IndustryRecordLinks;
            foreach (var recordLink in IndustryRecordLinkManager.Items)
            {
                var linkWorkSpace = IndustryRecordLinkManager.CreateWorkSpaceForInsert(recordLink);
                linkWorkSpace.Item.TableId = DramevioTableId.Applicant;
                linkWorkSpace.Item.RecordId = recordId;
            }
            return IndustryRecordLinkManager.CommitAll();
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// The base completion runs first, then the CV document workspaces are added.
        /// </summary>
        protected override void CompleteWorkspaceData()
        {
            base.CompleteWorkspaceData();
            AssignCvDocument();
        }

        /// <summary>
        /// Only applicant cache objects are filled; a missing cache service or another cache type
        /// leaves only the base capture in place.
        /// </summary>
        protected override void CaptureRecordSaveCache()
        {
            base.CaptureRecordSaveCache();

            if (RecordCacheService == null || !(RecordSaveCacheObject is IMainNewApplicantCacheObject cacheObject)) return;

            cacheObject.MasterRecordId = CommittedRecordId;
            if (WorkPreferencesWorkSpace != null)
            {
                // The cache stores Clone() results of the work preference and of each placement
                // item rather than the workspace items themselves.
                cacheObject.WorkPreference = WorkPreferencesWorkSpace.Item.Clone();
            }

            if (PlacementManager?.WorkSpaceCount > 0)
            {
                foreach (var workspace in PlacementManager.WorkSpaces)
                {
                    cacheObject.AddPlacementHistory(workspace.Item.Clone());
                }
            }
            // The parsed CV, its path and the extracted text are cached as held at the time of
            // capture.
            cacheObject.DaxtraCvXmlDocumentContent = CvParsedData;
            cacheObject.CvDocumentFilePath = CvDocumentPath;
            cacheObject.ExtractedCvText = CvDocumentText;
            UpdateCache();
        }

        protected override void UpdateCache()
        {
            // Saves the service's current cache object cast to the applicant type; a different
            // type results in null being passed.
            RecordCacheService?.SaveRecordCache(RecordCacheService?.CacheObject as IMainNewApplicantCacheObject);
        }

        /// <summary>
        /// Commits the dependent data against CommittedRecordId in this order: locations,
        /// industries, work preferences, placements; the first failure returns false and skips the
        /// remaining steps.
        /// </summary>
        protected override bool PostSaveCommitActions(IPerson record)
        {
            base.PostSaveCommitActions(record);

            if (!InsertApplicantLocationRecordLinks(CommittedRecordId)) return false;

            if (!InsertApplicantIndustryRecordLinks(CommittedRecordId)) return false;

            if (WorkPreferencesWorkSpace != null)
            {
                // The new person id is set on the work preference before CommitAll writes it.
                WorkPreferencesWorkSpace.Item.PersonId = CommittedRecordId;
                if (!PersonWorkPreferencesManager.CommitAll()) return false;
            }

            if (PlacementManager != null && PlacementManager.WorkSpaceCount > 0)
            {
                // Stamps PersonId on every placement workspace before any of them is committed.
                PlacementManager.ApplyAssignedRecordId(nameof(IPlacement.PersonId), CommittedRecordId);
                // Loops over a ToList snapshot of the workspaces and commits each one separately.
                foreach (var placement in PlacementManager.WorkSpaces.ToList())
                {
                    if (!placement.Commit()) return false;

                    // The just-committed placement is read back through LastCommittedItem to get
                    // its saved id and data.
                    var lastCommittedPlacement = PlacementManager.LastCommittedItem;
                    if (lastCommittedPlacement != null)
                    {
                        //update the primary address link entity with this placement
                        if (lastCommittedPlacement.PrimaryAddressId > 0)
                        {
                            // Links the placement's primary address to the Placement table record,
                            // passing true as the final flag.
                            var addressLinkManager = IoC.Resolve<IAddressLinkManager>();
                            addressLinkManager.AddNewLink(DramevioTableId.Placement, lastCommittedPlacement.Id,
                                lastCommittedPlacement.PrimaryAddressId.Value, true);
                        }

                        //update the currency used in the financial data
                        if (lastCommittedPlacement.UnlinkedPayment > 0)
                        {
                            if (lastCommittedPlacement.ChargeCurrencyId > 0 &&
                                lastCommittedPlacement.PaymentCurrencyId > 0)
                            {
                                // If both currencies are already set, the stored currency is not
                                // updated and the loop moves on to the next placement.
                                continue;
                            }

                            // Fills any missing currency with the settings default and stores both
                            // ids under the current user; for example, charge 3 with payment unset
                            // keeps charge 3 and gives payment the default.
                            UpdatePlacementDefaultCurrency(lastCommittedPlacement);
                            if (!PlacementManager.UpdateCurrency(lastCommittedPlacement.Id, StaticUserProxy.UserProxy.User.Id, lastCommittedPlacement.PaymentCurrencyId, lastCommittedPlacement.ChargeCurrencyId))
                            {
                                return false;
                            }
                        }
                    }
                }
            }

            // Runs only when every step succeeded; the other CV properties are left as they are.
            CvDocumentPath = null;
            return true;
        }

        /// <summary>
        /// The !(x &gt; 0) test treats null, 0 and negative ids alike as unset, and only those are
        /// replaced with DefaultCurrencyId.
        /// </summary>
        private void UpdatePlacementDefaultCurrency(IPlacement placement)
        {
            var currencyId = IoC.Resolve<ISettingSuperManager>().DefaultCurrencyId;
            if (!(placement.ChargeCurrencyId > 0)) placement.ChargeCurrencyId = currencyId;
            if (!(placement.PaymentCurrencyId > 0)) placement.PaymentCurrencyId = currencyId;
        }
        #endregion

        /// <summary>
        /// Explicit interface implementation that exposes the base IsNameValid check through
        /// IApplicantSuperManager.
        /// </summary>
        bool IApplicantSuperManager.IsNameValid => IsNameValid;
    }
}
