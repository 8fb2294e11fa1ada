/*
 * Collects the data entered for a new main record in workspaces spread over helper managers and
 * checks it against a mandatory-fields object. The setters for phone, email, web address, postal
 * address and record source create, update or drop the matching workspace as values change, so the
 * getters and validators read straight from those workspaces. Save first turns chosen ids into
 * link workspaces and snapshots every pending item into the recovery cache. It then commits the
 * image, addresses, communications, keywords, documents, record source, job functions, groups and
 * owners in that order, and stops at the first false. Each stage is announced through
 * SaveErrorDataArea and Saving, and CurrentWorkSpace must be set before Save runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using Ixledor.Common.Lib.Infrastructure.Logging;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Settings.MandatoryFields;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Communications;
using Ixledor.Common.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Comments.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Companies.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects;
using Ixledor.Dramevio.Interfaces.MediaAdvertising.BusinessLogic;
using Ixledor.Dramevio.Interfaces.MediaAdvertising.BusinessObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessLogic;
using Ixledor.Dramevio.Interfaces.RecordOwnership.BusinessLogic;
using Ixledor.Dramevio.Interfaces.RecordOwnership.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Services;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessLogic;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects;
using Ixledor.Dramevio.Lib.Documents;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// Base for the new-record managers, used for tables such as client, venue, person and
    /// address-book entries. It gathers the main record and its linked workspaces, checks them
    /// against the configured mandatory fields, and saves them in a fixed order. After each step it
    /// updates the recovery cache. Only the table ids accepted by ValidateDramevioTableIdentifier can
    /// be used; any other id throws in the constructor.
    /// </summary>
    public abstract class BaseMainRecordSuperManager<TCommonBusinessObjectInterface, TMandatoryFieldsInterface> : BaseSuperManager,
        IBaseMainRecordSuperManager<TCommonBusinessObjectInterface, TMandatoryFieldsInterface>
        where TCommonBusinessObjectInterface : class, IBaseMainRecord
        where TMandatoryFieldsInterface : class, IBaseMandatoryFields
    {
        /// <summary>
        /// Backing field for the lazily built AddressSuperManager; it stays null until the property
        /// is first read, and the commit and cancel steps test this field rather than the property.
        /// </summary>
        private IAddressSuperManager _addressSuperManager;
        /// <summary>
        /// Backing field for the lazily built CommunicationSuperManager. The constructor's
        /// communication-method setters read HasTelephoneWorkSpace and its siblings, so in practice
        /// it is filled during construction.
        /// </summary>
        private ICommunicationSuperManager _communicationSuperManager;
        private ICompanyDepartmentManager _companyDepartmentManager;
        /// <summary>
        /// Last save stage entered. It is written only through SaveErrorDataArea, so each change is
        /// also raised as a Saving event.
        /// </summary>
        private MainRecordDataArea _saveErrorDataArea;
        
        /// <summary>
        /// Backing values for the record-source properties. Each setter stores one of these and
        /// then rebuilds the record-source workspace from all five through UpdateRecordSourceData.
        /// </summary>
        private DramevioTableId? _recordSourceTableId;
        private int? _recordSourceRecordId;
        private int? _recordSourceMediaChannelId;
        private DateTime? _recordSourceLinkedOnDate;
        private string _recordSourceNotes;

        /// <summary>
        /// Communication method ids given to new phone, web and email workspaces. A null id makes
        /// the matching workspace getter throw when it has to create a workspace.
        /// </summary>
        private int? _communicationMethodIdUrl;
        private int? _communicationMethodIdPhone;
        private int? _communicationMethodIdEmail;
        private IMarketingPreferenceManager _marketingPreferenceManager;

        /// <summary>
        /// The three communication method ids are set through their property setters, and the table
        /// id is checked before any dependency is stored. An unsupported table therefore throws
        /// ArgumentException with only the currency id and cache service assigned.
        /// </summary>
        protected BaseMainRecordSuperManager(IMainNewRecordCacheService cacheService,
                                             DramevioTableId dramevioTableId,
                                             IUserProxy userProxy,
                                             IDataProxy dataProxy,
                                             IKeywordRecordLinkManager keywordRecordLinkManager,
                                             IUserFieldValueManager userFieldValueManager,
                                             IRecordSourceManager recordSourceManager,
                                             ICommentSuperManager commentSuperManager,
                                             IDocumentSuperManager documentSuperManager,
                                             IRecordGroupLinkManager recordGroupLinkManager,
                                             IRecordOwnerManager recordOwnerManager,
                                             TMandatoryFieldsInterface mandatoryFields,
                                             IBinaryDataHelper binaryDataHelper,
                                             IApplicantTypeLinkManager applicantTypeLinkManager,
                                             int? communicationMethodIdPhone,
                                             int? communicationMethodIdEmail,
                                             int? communicationMethodIdUrl, 
                                             int? usersCurrencyId)
            : base(userProxy, dataProxy, Ixledor.Common.Lib.Enums.ManagerOptionMode.NewRecord)
        {
            UsersCurrencyId = usersCurrencyId;
            RecordCacheService = cacheService;

            // Throws ArgumentException for any table not in the accepted set, so no half-built
            // manager for an unknown table is returned.
            ValidateDramevioTableIdentifier(dramevioTableId);

            // These setters query HasTelephoneWorkSpace, HasEmailWorkSpace and
            // HasWebAddressWorkSpace, which builds the communication manager through its lazy
            // getter. When no workspace of that type exists, only the stored id changes.
            CommunicationMethodIdPhone = communicationMethodIdPhone;
            CommunicationMethodIdEmail = communicationMethodIdEmail;
            CommunicationMethodIdUrl = communicationMethodIdUrl;
            CurrentDramevioTableId = dramevioTableId;
            KeywordRecordLinkManager = keywordRecordLinkManager;
            UserFieldValueManager = userFieldValueManager;
            RecordSourceManager = recordSourceManager;
            CommentSuperManager = commentSuperManager;
            DocumentSuperManager = documentSuperManager;
            RecordGroupLinkManager = recordGroupLinkManager;
            RecordOwnerManager = recordOwnerManager;
            BinaryDataHelper = binaryDataHelper;
            ApplicantTypeLinkManager = applicantTypeLinkManager;
            MandatoryFields = mandatoryFields;
        }

        /// <summary>
        /// Overall validity is left to each record type, which combines the Is...Valid checks
        /// defined here as it needs.
        /// </summary>
        public abstract bool IsValid { get; }

        public abstract bool IsDetailsValid { get; }

        /// <summary>
        /// Called after every successful commit inside Save so the recovery cache follows progress.
        /// What is written to the cache is up to the derived class.
        /// </summary>
        protected abstract void UpdateCache();

        /// <summary>
        /// Raised with the new stage each time SaveErrorDataArea is set. After a save returns
        /// false, the last value raised names the stage that was running.
        /// </summary>
        public event EventHandler<MainRecordDataArea> Saving;

        public IAddressSuperManager AddressSuperManager
        {
            // Built on first read with the base class's user and data proxies; later reads return
            // the same instance.
            get { return _addressSuperManager ?? (_addressSuperManager = new AddressSuperManager(UserProxy, DataProxy)); }
        }

        public ICommunicationSuperManager CommunicationSuperManager
        {
            // Built on first read with the same proxies. Every phone, email and web property goes
            // through this getter.
            get { return _communicationSuperManager ?? (_communicationSuperManager = new CommunicationSuperManager(UserProxy, DataProxy)); }
        }

        public IKeywordRecordLinkManager KeywordRecordLinkManager { get; }

        public ICommentSuperManager CommentSuperManager { get; }

        public IDocumentSuperManager DocumentSuperManager { get; }

        public IRecordGroupLinkManager RecordGroupLinkManager { get; }

        public IMarketingPreferenceManager MarketingPreferenceManager
        {
            // Built on first read with no arguments and kept for later reads.
            get { return _marketingPreferenceManager ?? (_marketingPreferenceManager = new MarketingPreferenceManager()); }
        }

        public ICompanyDepartmentManager CompanyDepartmentManager
        {
            get
            {
                // Resolved from the IoC container on first read and cached in the field.
                return (_companyDepartmentManager ??
                        (_companyDepartmentManager = IoC.Resolve<ICompanyDepartmentManager>()));
            }
        }
        
        public IApplicantTypeLinkManager ApplicantTypeLinkManager { get; }

        public IRecordOwnerManager RecordOwnerManager { get; }

        public IUserFieldValueManager UserFieldValueManager { get; }

        public IRecordSourceManager RecordSourceManager { get; }

        public bool IsAssigneesValid
        {
            // Passes when assignees are optional or when the owner manager holds at least one
            // item.
            get { return !MandatoryFields.IsAssigneeRequired || RecordOwnerManager.Count > 0; }
        }
        #region Validation methods

        public bool IsRecordSourceValid
        {
            // The checks run in order and the first match decides. Example: source optional, table
            // Client, record id 5, no media channel, RecordSourceId null. The first three checks
            // don't apply, the id check fails, the advert check fails, the nothing-picked check
            // fails because the record id is 5, the OtHoD check fails, and the Client or Person
            // check returns true.
            get
            {
                // A required source with no table chosen fails at once.
                if (MandatoryFields.IsSourceRequired && RecordSourceTableId.GetValueOrDefault() == DramevioTableId.NotDefined)
                {
                    return false;
                }

                // A required source with a table but no record also fails.
                if (MandatoryFields.IsSourceRequired && RecordSourceRecordId == null)
                {
                    return false;
                }

                // An optional source with no table chosen is valid, whatever the other fields
                // hold.
                if (!MandatoryFields.IsSourceRequired && RecordSourceTableId.GetValueOrDefault() == DramevioTableId.NotDefined)
                {
                    return true;
                }

                // A positive RecordSourceId is accepted with no further checks.
                if (RecordSourceId > 0)
                {
                    return true;
                }

                // An advert source needs both a positive record id and a media channel.
                if (RecordSourceTableId == DramevioTableId.OtAdvert && RecordSourceRecordId > 0 && RecordSourceMediaChanelId != null)
                {
                    return true;
                }

                // The lifted comparisons treat null as not above zero, so a table with neither a
                // record nor a channel counts as valid.
                if (!(RecordSourceRecordId > 0) && !(RecordSourceMediaChanelId > 0))
                {
                    return true;
                }

                if (RecordSourceTableId == DramevioTableId.OtHoD)
                {
                    return true;
                }

                // Client and Person sources need only a record id. Any other combination fails
                // here, for example OtAdvert with record 3 and no media channel.
                if ((RecordSourceTableId == DramevioTableId.Client || RecordSourceTableId == DramevioTableId.Person)
                    && RecordSourceRecordId != null)
                {
                    return true;
                }

                return false;
            }
        }

        public bool IsRecordGroupsValid
        {
            // A minimum of 0 always passes, because RecordGroupCount turns a null list into 0.
            get { return (MandatoryFields.MinimumRecordGroups <= RecordGroupCount); }
        }

        public virtual bool IsStatusValid
        {
            get
            {
                // A required status needs a current record workspace with a positive status list
                // item. With no current workspace the check returns false instead of throwing.
                if (MandatoryFields.IsStatusRequired)
                {
                    return CurrentWorkSpace != null && (CurrentWorkSpace.Item.StatusListItemId > 0);
                }

                return true;
            }
        }

        public virtual bool IsCategoryValid
        {
            get
            {
                if (MandatoryFields.IsCategoryRequired)
                {
                    // Same pattern as the status check, applied to the category list item id.
                    return CurrentWorkSpace != null && (CurrentWorkSpace.Item.CategoryListItemId > 0);
                }

                return true;
            }
        }

        public virtual bool IsTypeValid
        {
            get
            {
                if (MandatoryFields.IsTypeRequired)
                {
                    // Same pattern, applied to the type list item id.
                    return CurrentWorkSpace != null && (CurrentWorkSpace.Item.TypeListItemId > 0);
                }

                return true;
            }
        }

        public virtual bool IsAccessGroupValid
        {
            get
            {
                if (MandatoryFields.IsAccessGroupRequired)
                {
                    // Same pattern, applied to the access user group id.
                    return CurrentWorkSpace != null && (CurrentWorkSpace.Item.AccessUserGroupId > 0);
                }

                return true;
            }
        }

        public bool IsJobTitleValid
        {
            get
            {
                // A person's job title must reach the configured minimum length. A missing
                // workspace fails.
                if (CurrentDramevioTableId == DramevioTableId.Person)
                {
                    return (CurrentWorkSpace != null) && CurrentWorkSpace.Item.JobTitle.IsMinimumLength(MandatoryFields.JobTitleMinimumLength);
                }

                // Address-book individuals and objects need a job title of at least one character.
                // Every other table passes without looking at it.
                return ((CurrentDramevioTableId != DramevioTableId.AddressBookIndividual)
                        && (CurrentDramevioTableId != DramevioTableId.AddressBookObject))
                       || ((CurrentWorkSpace != null) && CurrentWorkSpace.Item.JobTitle.IsMinimumLength(1));
            }
        }

        public int RecordGroupCount
        {
            // Null means no groups were given and counts as 0.
            get { return RecordGroupIdList?.Count ?? 0; }
        }

        /// <summary>
        /// Id of the main record after CommitMainRecord succeeds. CaptureRecordSaveCache copies it
        /// into the cache as MasterRecordId, so it is 0 there unless the main record was committed
        /// first.
        /// </summary>
        protected int CommittedRecordId { get; set; }

        public bool IsPhoneNumberValid
        {
            get
            {
                // A non-empty number must pass the entry format check even when the phone is
                // optional. The workspace check only runs when the phone is required.
                if (!PhoneNumber.IsNullOrEmpty())
                {
                    if (!MandatoryFields.IsPhoneNumberEntryValid(PhoneNumber))
                    {
                        return false;
                    }
                }

                // With the phone optional, the short-circuit skips the workspace lookup.
                return (!MandatoryFields.IsTelephoneNumberRequired)
                       || IsCommunicationPartValid(MandatoryFields.IsTelephoneNumberRequired, PhoneNumber,
                           CommunicationSuperManager.GetFirstCommunicationWorkspaceOfType(CommunicationMethodRecordType.Phone));
            }
        }

        public bool IsPhoneNumberEntryValid
        {
            // An empty number is accepted here. Whether one is required is checked elsewhere.
            get { return PhoneNumber.IsNullOrEmpty() || MandatoryFields.IsPhoneNumberEntryValid(PhoneNumber); }
        }

        /// <summary>
        /// Set from outside the class. While it is true, IsEmailAddressValid returns false whatever
        /// the address holds.
        /// </summary>
        public bool IsEmailAddressDuplicated { get; set; }

        public bool IsEmailAddressValid
        {
            get
            {
                if (IsEmailAddressDuplicated)
                {
                    return false;
                }

                if (!EmailAddress.IsNullOrEmpty())
                {
                    if (!MandatoryFields.IsEmailAddressEntryValid(EmailAddress))
                    {
                        return false;
                    }
                }

                // Same rule as the phone check: format first, then the workspace check only when
                // an email is required.
                return (!MandatoryFields.IsEmailAddressRequired)
                       || IsCommunicationPartValid(MandatoryFields.IsEmailAddressRequired,
                           EmailAddress, CommunicationSuperManager.GetFirstCommunicationWorkspaceOfType(CommunicationMethodRecordType.Email));
            }
        }

        public bool IsEmailAddressEntryValid
        {
            get { return EmailAddress.IsNullOrEmpty() || MandatoryFields.IsEmailAddressEntryValid(EmailAddress); }
        }

        public bool IsWebAddressValid
        {
            get
            {
                if (!WebAddress.IsNullOrEmpty())
                {
                    if (!MandatoryFields.IsWebAddressEntryValid(WebAddress))
                    {
                        return false;
                    }
                }

                // Same rule as the phone and email checks, applied to the first web-address
                // workspace.
                return (!MandatoryFields.IsWebAddressRequired)
                       || IsCommunicationPartValid(MandatoryFields.IsWebAddressRequired, WebAddress,  
                           CommunicationSuperManager.GetFirstCommunicationWorkspaceOfType(CommunicationMethodRecordType.WebAddress));
            }
        }

        public bool CanSaveImage { get; set; } = true;

        public bool IsWebAddressEntryValid
        {
            get { return WebAddress.IsNullOrEmpty() || MandatoryFields.IsWebAddressEntryValid(WebAddress); }
        }

        public bool IsCommunicationGroupValid
        {
            get
            {
                // With no channel required the group is valid. Under Either, one required channel
                // whose entry passes its format check is enough. Otherwise every required channel
                // must pass. Example: phone and web required under Either, with only a well-formed
                // phone entered, is valid.
                if ((!MandatoryFields.IsTelephoneNumberRequired) && (!MandatoryFields.IsEmailAddressRequired) &&
                    (!MandatoryFields.IsWebAddressRequired))
                {
                    return true;
                }

                if (MandatoryFields.CommunicationOption == MandatoryFieldEitherAllOption.Either)
                {
                    return ((MandatoryFields.IsTelephoneNumberRequired && MandatoryFields.IsPhoneNumberEntryValid(PhoneNumber)) ||
                            (MandatoryFields.IsEmailAddressRequired && MandatoryFields.IsEmailAddressEntryValid(EmailAddress)) ||
                            (MandatoryFields.IsWebAddressRequired && MandatoryFields.IsWebAddressEntryValid(WebAddress)));
                }

                return ((!MandatoryFields.IsTelephoneNumberRequired || MandatoryFields.IsPhoneNumberEntryValid(PhoneNumber)) &&
                        (!MandatoryFields.IsEmailAddressRequired || MandatoryFields.IsEmailAddressEntryValid(EmailAddress))
                        && (!MandatoryFields.IsWebAddressRequired || MandatoryFields.IsWebAddressEntryValid(WebAddress)));
            }
        }

        /// <summary>
        /// Reads the first phone workspace, or null when there is none.
        /// </summary>
        public string PhoneNumber
        {
            get { return HasTelephoneWorkSpace ? CommunicationPhoneWorkSpace.Item.Content : null; }
            set
            {
                // A non-empty value goes through CommunicationPhoneWorkSpace, which creates the
                // workspace if needed. That creation throws when CommunicationMethodIdPhone is
                // null.
                if (!string.IsNullOrEmpty(value))
                {
                    CommunicationPhoneWorkSpace.Item.Content = value;
                }
                else if (HasTelephoneWorkSpace)
                {
                    // Null or empty removes the phone workspace together with its first matching
                    // link.
                    RemoveCommunicationWorkspace(CommunicationPhoneWorkSpace);
                }
            }
        }

        /// <summary>
        /// The extension is kept on the phone workspace and copied onto the communication link when
        /// links are completed and committed.
        /// </summary>
        public string PhoneExtension
        {
            get { return HasTelephoneWorkSpace ? CommunicationPhoneWorkSpace.Item.Extension : null; }
            set
            {
                // An empty value leaves the stored extension as it is. A non-empty one creates a
                // phone workspace if none exists.
                if (!string.IsNullOrEmpty(value))
                {
                    CommunicationPhoneWorkSpace.Item.Extension = value;
                }
            }
        }

        public string WebAddress
        {
            get { return HasWebAddressWorkSpace ? CommunicationUrlWorkspace.Item.Content : null; }
            set
            {
                // Same rule as PhoneNumber: text creates or updates the workspace, and empty text
                // removes it and its link.
                if (!string.IsNullOrEmpty(value))
                {
                    CommunicationUrlWorkspace.Item.Content = value;
                }
                else if (HasWebAddressWorkSpace)
                {
                    RemoveCommunicationWorkspace(CommunicationUrlWorkspace);
                }
            }
        }

        public string EmailAddress
        {
            get { return HasEmailWorkSpace ? CommunicationEmailWorkspace.Item.Content : null; }
            set
            {
                // Same rule for email. Creating the workspace needs CommunicationMethodIdEmail.
                if (!string.IsNullOrEmpty(value))
                {
                    CommunicationEmailWorkspace.Item.Content = value;
                }
                else if (HasEmailWorkSpace)
                {
                    RemoveCommunicationWorkspace(CommunicationEmailWorkspace);
                }
            }
        }

        /// <summary>
        /// No work-shift rules apply here. Record types that have them can override this.
        /// </summary>
        public virtual bool IsWorkShiftsValid
        {
            get { return true; }
        }

        public virtual bool IsBookingRatesValid
        {
            get { return true; }
        }

        public bool HasTelephoneWorkSpace
        {
            // Looked up again on every read, so it reflects workspaces added or removed through
            // the setters.
            get { return CommunicationSuperManager.GetFirstCommunicationWorkspaceOfType(CommunicationMethodRecordType.Phone) != null; }
        }

        public bool HasWebAddressWorkSpace
        {
            get { return CommunicationSuperManager.GetFirstCommunicationWorkspaceOfType(CommunicationMethodRecordType.WebAddress) != null; }
        }

        public bool HasEmailWorkSpace
        {
            get { return CommunicationSuperManager.GetFirstCommunicationWorkspaceOfType(CommunicationMethodRecordType.Email) != null; }
        }

        /// <summary>
        /// Lifted comparison: a null id is not greater than 0, so an unset id reads as invalid.
        /// </summary>
        public bool IsCommunicationMethodIdUrlValid => CommunicationMethodIdUrl > 0;

        public bool IsCommunicationMethodIdEmailValid => CommunicationMethodIdEmail > 0;

        public MainRecordDataArea SaveErrorDataArea
        {
            get
            {
                return _saveErrorDataArea;
            }
            // Raises Saving on every assignment, even when the stage does not change.
            set
            {
                _saveErrorDataArea = value;
                OnSaving(_saveErrorDataArea);
            }
        }

        public bool IsCommunicationMethodIdPhoneValid => CommunicationMethodIdPhone > 0;
        

        /// <summary>
        /// The address text is mandatory when its minimum length is positive. The first address
        /// workspace, if any, is handed to IsAddressPartValid.
        /// </summary>
        public virtual  bool IsAddressValid
        {
            get
            {
                return IsAddressPartValid(MandatoryFields.AddressTextMinimumLength > 0, Address,
                    AddressSuperManager.AddressManager.WorkSpaceCount > 0 ? AddressSuperManager.AddressManager.WorkSpaces[0] : null, AddressPart.Address);
            }
        }

        public virtual bool IsPostCodeValid
        {
            get
            {
                return IsAddressPartValid(MandatoryFields.IsPostCodeRequired, PostCode,
                    AddressSuperManager.AddressManager.WorkSpaceCount > 0 ? AddressSuperManager.AddressManager.WorkSpaces[0] : null, AddressPart.PostCode);
            }
        }

        public virtual bool IsLocationValid
        {
            get
            {
                // A null location id gives an empty string from ToString.
                return IsAddressPartValid(MandatoryFields.IsAddressLocationRequired,  AddressLocationId.ToString(),
                    AddressSuperManager.AddressManager.WorkSpaceCount > 0 ? AddressSuperManager.AddressManager.WorkSpaces[0] : null, AddressPart.Location);
            }
        }

        public int InvalidAddressItemCount
        {
            get
            {
                // Counts the address checks that fail, from 0 to 3. Under the Either option every
                // mandatory part gets the same answer, so the count is 0 or the number of
                // mandatory parts.
                var result = 0;

                if (!IsAddressValid)
                {
                    result++;
                }

                if (!IsLocationValid)
                {
                    result++;
                }

                if (!IsPostCodeValid)
                {
                    result++;
                }

                return result;
            }
        }

        public virtual bool IsAddressGroupValid
        {
            get
            {
                // The group rule is decided entirely by the mandatory-fields object from the three
                // address values.
                return MandatoryFields.IsAddressGroupValid(Address, PostCode, AddressLocationId);
            }
        }
        #endregion


        #region Value Getters/Setters
       
        /// <summary>
        /// A non-null id also retargets an existing email workspace. With no workspace, only the
        /// stored id changes and is used when one is created. Setting null leaves an existing
        /// workspace's method id untouched.
        /// </summary>
        public int? CommunicationMethodIdEmail
        {
            get { return _communicationMethodIdEmail; }
            set
            {
                _communicationMethodIdEmail = value;

                if (HasEmailWorkSpace && value != null)
                {
                    CommunicationEmailWorkspace.Item.CommunicationMethodId = (int) value;
                }
            }
        }

        

        /// <summary>
        /// Same behaviour as the email method id, applied to the first phone workspace.
        /// </summary>
        public int? CommunicationMethodIdPhone
        {
            get { return _communicationMethodIdPhone; }
            set
            {
                _communicationMethodIdPhone = value;

                if (HasTelephoneWorkSpace && value != null)
                {
                    CommunicationPhoneWorkSpace.Item.CommunicationMethodId = (int)value;
                }
            }
        }

        /// <summary>
        /// Read in CompleteWorkspaceData to mark a phone's new link as default SMS, and in
        /// CompleteCommunications.
        /// </summary>
        public bool IsCommunicationMethodPhoneSmsCapable { get; set; }

        /// <summary>
        /// Same behaviour as the email method id, applied to the first web-address workspace.
        /// </summary>
        public int? CommunicationMethodIdUrl
        {
            get { return _communicationMethodIdUrl; }
            set
            {
                _communicationMethodIdUrl = value;

                if (HasWebAddressWorkSpace && value != null)
                {
                    CommunicationUrlWorkspace.Item.CommunicationMethodId = (int)value;
                }
            }
        }

        public bool HasShownDuplicates { get; set; }

        /// <summary>
        /// Read only by IsRecordSourceValid, where a positive value is accepted as valid on its
        /// own.
        /// </summary>
        public int? RecordSourceId { get; set; }

        /// <summary>
        /// This setter and the four below all call UpdateRecordSourceData, which throws when no
        /// RecordSourceManager was injected.
        /// </summary>
        public DramevioTableId? RecordSourceTableId
        {
            get { return _recordSourceTableId; }
            set
            {
                _recordSourceTableId = value;
                UpdateRecordSourceData();
            }
        }

        public int? RecordSourceRecordId
        {
            get { return _recordSourceRecordId; }
            set
            {
                _recordSourceRecordId = value;
                UpdateRecordSourceData();
            }
        }

        public int? RecordSourceMediaChanelId
        {
            get { return _recordSourceMediaChannelId; }
            set
            {
                _recordSourceMediaChannelId = value;
                UpdateRecordSourceData();
            }
        }

        public DateTime? RecordSourceLinkedOnDate
        {
            get { return _recordSourceLinkedOnDate; }
            set
            {
                _recordSourceLinkedOnDate = value;
                UpdateRecordSourceData();
            }
        }

        public string RecordSourceNotes
        {
            get { return _recordSourceNotes; }
            set 
            { 
                _recordSourceNotes = value;
                UpdateRecordSourceData();
            }
        }

        #endregion

        /// <summary>
        /// The profile is converted through SearchHelper, stripped of non-display characters and
        /// trimmed before its length is measured. A null profile fails whenever a minimum length is
        /// set.
        /// </summary>
        public bool IsSummaryValid 
        {
            get
            {
                return !(MandatoryFields.SummaryMinimumLength > 0)
                       || ((CurrentWorkSpace.Item.Profile != null) &&
                            SearchHelper.ConvertCodeToBuzzword(CurrentWorkSpace.Item.Profile).ReplaceNonDisplayCharacters("").Trim()
                                .IsMinimumLength(MandatoryFields.SummaryMinimumLength));
            }
        }

        /// <summary>
        /// Workspace of the main record being created. Save reads its item and ClearCurrentRecord
        /// sets it to null after a successful save.
        /// </summary>
        public IWorkspace<TCommonBusinessObjectInterface> CurrentWorkSpace { get; protected set; }

        public DramevioTableId CurrentDramevioTableId { get; }

        /// <summary>
        /// Reads through HasAddressWorkspace, so it returns null without creating anything.
        /// </summary>
        public string Address
        {
            get { return HasAddressWorkspace ? AddressWorkSpace.Item.PostalAddress : null; }
            set
            {
                // Writing goes through AddressWorkSpace, which creates an address and a primary
                // link when none exist. UpdateAddressWorkspacePresence may then discard both.
                AddressWorkSpace.Item.PostalAddress = value;
                UpdateAddressWorkspacePresence();
            }
        }

        public string PostCode
        {
            get { return HasAddressWorkspace ? AddressWorkSpace.Item.PostCode : null; }
            set
            {
                // Same create-then-check pattern as Address.
                AddressWorkSpace.Item.PostCode = value;
                UpdateAddressWorkspacePresence();
            }
        }

        public int? GeoLocationId
        {
            get { return HasAddressWorkspace ? AddressWorkSpace.Item.GeoLocationId : null; }
            set
            {
                // Same pattern. A geolocation of 0 counts as empty in the presence check.
                AddressWorkSpace.Item.GeoLocationId = value;
                UpdateAddressWorkspacePresence();
            }
        }

        public int? AddressLocationId
        {
            get { return HasAddressWorkspace ? AddressWorkSpace.Item.LocationId : null; }
            set
            {
                // Same pattern. A location of exactly 0 clears the whole address in the presence
                // check.
                AddressWorkSpace.Item.LocationId = value;
                UpdateAddressWorkspacePresence();
            }
        }

        public bool HasAddressWorkspace
        {
            // Goes through the lazy property, so asking builds the address manager if it wasn't
            // built yet.
            get { return AddressSuperManager?.AddressManager?.WorkSpaceCount > 0; }
        }

        /// <summary>
        /// Last commit step of Save. A false return ends Save before the cache file is removed and
        /// before the current record is cleared.
        /// </summary>
        protected virtual bool PostSaveCommitActions(TCommonBusinessObjectInterface record)
        {
            return true;
        }

        /// <summary>
        /// Commits the main record and stores its new id in CommittedRecordId. Save never calls
        /// this itself, and passes CurrentWorkSpace.Item.Id on as the record id for every linked
        /// item.
        /// </summary>
        protected bool CommitMainRecord()
        {
            // The stage is set before the commit, so a failed commit leaves this stage as the last
            // one raised.
            SaveErrorDataArea = MainRecordDataArea.MainRecordRecordCommit;

            if (!CurrentWorkSpace.Commit(true))
            {
                return false;
            }
            CommittedRecordId = CurrentWorkSpace.Item.Id;

            return true;
        }

        public abstract void CreateRecord(bool overwriteExisting, TCommonBusinessObjectInterface businessObject = null);

        public bool HasRecordImage => !string.IsNullOrEmpty(RecordImageFilePath) || RecordImageBytes != null;

        /// <summary>
        /// CompleteWorkspaceData must build the derived link and image workspaces before
        /// CaptureRecordSaveCache copies pending items into the cache. Any false return leaves the
        /// cache file and CurrentWorkSpace in place. An exception from AddProfileImage is not
        /// caught here.
        /// </summary>
        protected bool Save()
        {
            CompleteWorkspaceData();

            CaptureRecordSaveCache();

            // The item read here is kept for the linked commits and for PostSaveCommitActions.
            var savedBusinessObject = CurrentWorkSpace.Item;
            UpdateCache();

            //new, side insertions for unique properties
            if (HasRecordImage)
            {
                // AddProfileImage returns true at once when no image file path is set.
                if (!AddProfileImage(ImageTableId, ImageRecordId, RecordImageFilePath,
                    RecordImageBytes, ImageDocumentName, ImageDocumentCategoryId))
                {
                    return false;
                }
            }

            //assumes standard methods...
            if (!CommitCommonLinkedWorkSpaces(savedBusinessObject.Id))
            {
                return false;
            }

            //record specific saving 
            if (!PostSaveCommitActions(savedBusinessObject))
            {
                return false;
            }

            // The recovery cache file is removed only after every step has succeeded.
            RecordCacheService?.RemoveCacheFile();

            ClearCurrentRecord();

            return true;
        }

        protected void ClearCurrentRecord()
        {
            CurrentWorkSpace = null;
        }
        
        /// <summary>
        /// Stores the image details for the next Save. Nothing is written until then, and
        /// HasRecordImage becomes true once a path or bytes are given.
        /// </summary>
        protected void CaptureRecordImageData(DramevioTableId imageTableId, int imageRecordId, string recordImageFilePath,
            byte[] recordImageBytes, int imageDocumentCategoryId, string imageDocumentName)
        {
            ImageTableId = imageTableId;
            ImageRecordId = imageRecordId;
            RecordImageBytes = recordImageBytes;
            RecordImageFilePath = recordImageFilePath;
            ImageDocumentCategoryId = imageDocumentCategoryId;
            ImageDocumentName = imageDocumentName;
        }

        /// <summary>
        /// No file path means nothing to do and counts as success. A missing category or name
        /// throws instead of returning false, and Save does not catch that.
        /// </summary>
        private bool AddProfileImage(DramevioTableId tableId, int recordId, string imageFilePath, byte[] imageData,
            string imageDocumentName, int documentCategoryId)
        {
            if (string.IsNullOrEmpty(imageFilePath))
            {
                return true;
            }

            // The image step is reported under the foreign-key stage.
            SaveErrorDataArea = MainRecordDataArea.SaveForeignKeyFields;

            if (documentCategoryId == 0)
            {
                throw new Exception("AddProfileImage() requires document category");
            }

            if (string.IsNullOrEmpty(imageDocumentName))
            {
                throw new Exception("AddProfileImage() requires document name");
            }

            // Only the file-name part of the path is passed on, so a path ending in photo.jpg
            // gives photo.jpg.
            if (!AddImageDocument(imageDocumentName, documentCategoryId, tableId, recordId, imageData, Path.GetFileName(imageFilePath)))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// When a source table and record were picked but no workspace exists, one is created here
        /// so it gets committed with the rest.
        /// </summary>
        protected virtual bool SaveRecordSource(int recordId)
        {
            if (RecordSourceRecordId > 0 && RecordSourceTableId > DramevioTableId.NotDefined && RecordSourceManager.WorkSpaceCount == 0)
            {
                var recordSourceWorkspace = RecordSourceManager.CreateWorkSpaceForInsert();
                recordSourceWorkspace.Item.TableId = CurrentDramevioTableId;
                recordSourceWorkspace.Item.RecordId = recordId;
                recordSourceWorkspace.Item.SourceTableId = RecordSourceTableId.Value;
                recordSourceWorkspace.Item.SourceRecordId = RecordSourceRecordId.Value;
            }

            // This check comes after the creation above, so a freshly made workspace is still
            // committed.
            if ((RecordSourceManager?.WorkSpaceCount ?? 0) == 0)
            {
                return true;
            }

            SaveErrorDataArea = MainRecordDataArea.SaveRecordSources;

            if (RecordSourceManager != null)
            {
                // Pending items not yet held as workspaces are moved into workspaces first, so the
                // loop commits them too.
                RecordSourceManager.MoveUncommittedItemsToWorkspaces();

                try
                {
                    while (RecordSourceManager.WorkSpaceCount > 0)
                    {
                        // Index 0 is committed on each pass, so the loop ends only as committed
                        // workspaces leave WorkSpaces or a commit fails.
                        var workspace = RecordSourceManager.WorkSpaces[0];
                        var cacheObject = RecordCacheService?.CacheObject;
                        // The id before commit is kept so the cache can map the temporary id to
                        // the stored one.
                        var wkspaceId = workspace.Item.Id;

                        // Table and record id are stamped just before commit, so sources added
                        // earlier without them still point at the new record.
                        workspace.Item.TableId = CurrentDramevioTableId;
                        workspace.Item.RecordId = recordId;

                        if (workspace.Commit(true))
                        {
                            cacheObject?.UpdateRecordSourceAsComplete(wkspaceId, workspace.Item.Id);
                            UpdateCache();
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Exception(ex);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Empties the injected managers only. The lazily built address, communication, marketing
        /// and department managers are left as they are.
        /// </summary>
        protected virtual void ClearAllItems()
        {
            KeywordRecordLinkManager?.ClearAllLists();
            UserFieldValueManager?.ClearAllLists();
            RecordSourceManager?.ClearAllLists();
            CommentSuperManager?.ClearAllLists();
            DocumentSuperManager?.ClearAllLists();
            RecordGroupLinkManager?.ClearAllLists();
            RecordOwnerManager?.ClearAllLists();
            ApplicantTypeLinkManager?.ClearAllLists();
        }

        /// <summary>
        /// Runs the linked commits in a fixed order: addresses, communications, keywords,
        /// documents, record source, job functions, groups and owners. The first false or any
        /// exception returns false and skips the cancel block below, so the uncommitted workspaces
        /// stay in their managers.
        /// </summary>
        private bool CommitCommonLinkedWorkSpaces(int recordId)
        {
            try
            {
                if (!CommitAddressAndAddressLinkWorkSpaces(recordId))
                {
                    return false;
                }

                if (!CommitCommunicationsAndCommunicationLinksWorkSpaces(recordId))
                {
                    return false;
                }

                if (!SaveKeywordLinks(recordId))
                {
                    return false;
                }

                if (!CommitDocumentsAndDocumentRecordLinkWorkSpaces(recordId))
                {
                    return false;
                }

                if (!SaveRecordSource(recordId))
                {
                    return false;
                }

                if (!InsertJobFunctionLinks(recordId))
                {
                    return false;
                }

                if (!CommitRecordGroupLinkWorkSpaces(recordId))
                {
                    return false;
                }
                if(!CommitRecordOwnerWorkSpaces(recordId))
                {
                    return false;
                }


            }
            catch (Exception e)
            {
                Log.Exception(e);
                return false;
            }

            // Reached only when every step succeeded. The tests on the backing fields avoid
            // building a manager just to cancel it.
            if (_addressSuperManager != null)
            {
                AddressSuperManager.AddressManager.CancelAll();
                AddressSuperManager.AddressLinkManager.CancelAll();
            }

            if (_communicationSuperManager != null)
            {
                CommunicationSuperManager.CommunicationManager.CancelAll();
                CommunicationSuperManager.CommunicationLinkManager.CancelAll();
            }

            KeywordRecordLinkManager?.CancelAll();
            UserFieldValueManager?.CancelAll();
            CommentSuperManager?.CommentManager.CancelAll();

            // Documents span three managers, and each one is cancelled separately.
            if (DocumentSuperManager != null)
            {
                DocumentSuperManager.DocumentManager.CancelAll();
                DocumentSuperManager.DocumentFileManager.CancelAll();
                DocumentSuperManager.DocumentRecordLinkManager.CancelAll();
            }

            RecordSourceManager?.CancelAll();
            RecordGroupLinkManager?.CancelAll();
            RecordOwnerManager?.CancelAll();

            return true;
        }

        private bool CommitAddressAndAddressLinkWorkSpaces(int recordId)
        {
            // Nothing is done when the address manager was never built.
            if (_addressSuperManager == null || (_addressSuperManager.AddressManager.WorkSpaceCount == 0 && _addressSuperManager.AddressLinkManager == null
                || _addressSuperManager.AddressLinkManager.WorkSpaceCount == 0))
            {   
                return true;
            }

            // From here on a failure reports the address stage.
            SaveErrorDataArea = MainRecordDataArea.SaveAddressesAndLinks;

            try
            {
                // Each address is committed before its links, so links can be pointed from the
                // temporary address id to the new one. The loop relies on Commit removing the
                // workspace; a failed commit ends the save with false.
                while (_addressSuperManager.AddressManager.WorkSpaceCount > 0)
                {
                    var addressWorkspace = _addressSuperManager.AddressManager.WorkSpaces[0];
                    var tempAddressId = addressWorkspace.Item.Id;

                    if (addressWorkspace.Commit(true))
                    {
                        var newAddressId = addressWorkspace.Item.Id;
                        // Both cache updates are keyed by the temporary id, so the cached address
                        // and the links that refer to it can be matched to the stored row.
                        RecordCacheService?.CacheObject?.UpdateAddressIdForLink(tempAddressId, newAddressId);
                        RecordCacheService?.CacheObject?.UpdateAddressAsCompleted(tempAddressId, newAddressId);
                        UpdateCache();

                        //Update all associated AddressLinks AddressId points to the new id.
                        foreach (var addressLinkWorkspace in _addressSuperManager.AddressLinkManager.WorkSpaces)
                        {
                            if (addressLinkWorkspace.Item.AddressId == tempAddressId)
                            {
                                addressLinkWorkspace.Item.AddressId = newAddressId;
                            }
                        }
                    }
                    else
                    {
                        return false;
                    }
                }

            }
            catch (Exception e)
            {
                Log.Exception(e);
                return false;
            }


            // Links are committed only after every address is stored, so each link already carries
            // its address's real id.
            try
            {

                //finally save the AddressLinks
                while (_addressSuperManager.AddressLinkManager.WorkSpaceCount > 0)
                {
                    var addressLinkWorkspace = _addressSuperManager.AddressLinkManager.WorkSpaces[0];
                    var tempAddressLinkId = addressLinkWorkspace.Item.Id;

                    // Table and record id are set only now, because the record id is known only at
                    // save time.
                    addressLinkWorkspace.Item.TableId = CurrentDramevioTableId;
                    addressLinkWorkspace.Item.RecordId = recordId;

                    if (addressLinkWorkspace.Commit(true))
                    {
                        // The cache marks the link complete by its temporary id, read before the
                        // commit.
                        RecordCacheService?.CacheObject?.UpdateAddressLinkAsCompleted(tempAddressLinkId, addressLinkWorkspace.Item.Id);
                        UpdateCache();
                    }
                    else
                    {
                        return false;
                    }
                }

            }
            catch (Exception e)
            {
                Log.Exception(e);
                return false;
            }

            return true;
        }

        private bool CommitCommunicationsAndCommunicationLinksWorkSpaces(int recordId)
        {
            // Returns true early when the communication manager was never built or holds no
            // communications.
            if (_communicationSuperManager == null || _communicationSuperManager.CommunicationManager.WorkSpaceCount == 0)
            {
                return true;
            }

            SaveErrorDataArea = MainRecordDataArea.SaveCommunicationsAndLinks;

            try
            {
                // Each communication is committed. Then the first link that still holds its
                // temporary id gets the new id, the record id and, for a phone, the extension, and
                // that link is committed at once.
                while(CommunicationSuperManager.CommunicationManager.WorkSpaceCount > 0)
                {
                    var communicationWorkspace = CommunicationSuperManager.CommunicationManager.WorkSpaces[0];
                    var tempCommunicationId = communicationWorkspace.Item.Id;

                    if (communicationWorkspace.Commit(true))
                    {
                        RecordCacheService?.CacheObject?.UpdateCommunicationAsCompleted(tempCommunicationId, communicationWorkspace.Item.Id);
                        UpdateCache();

                        //Update all associated CommunicationLinks CommunicationId points to the new id.
                        foreach (
                            var communicationLinkWorkspace in
                                CommunicationSuperManager.CommunicationLinkManager.WorkSpaces)
                        {
                            if (communicationLinkWorkspace.Item.CommunicationId == tempCommunicationId)
                            {
                                // The link's table id is not set here. CompleteWorkspaceData set
                                // it when it created the link.
                                communicationLinkWorkspace.Item.RecordId = recordId;
                                communicationLinkWorkspace.Item.CommunicationId = communicationWorkspace.Item.Id;
                                if (communicationWorkspace.Item.IsPhoneNumber)
                                {
                                    communicationLinkWorkspace.Item.Extension = PhoneExtension;
                                }
                                var tempCommunicationLinkId = communicationLinkWorkspace.Item.Id;
                                
                                if (!communicationLinkWorkspace.Commit(true))
                                {
                                    break;
                                }

                                RecordCacheService?.CacheObject?.UpdateCommunicationLinkAsCompleted(tempCommunicationLinkId, communicationWorkspace.Item.Id);
                                UpdateCache();
                                break;
                            }
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Marks every communication as default base type and sets its SMS default from
        /// IsCommunicationMethodPhoneSmsCapable. It also copies the phone extension onto the first
        /// link of each phone. It commits nothing, and Save does not call it.
        /// </summary>
        protected void CompleteCommunications()
        {
            if (_communicationSuperManager == null || _communicationSuperManager.CommunicationManager.WorkSpaceCount == 0)
            {
                return;
            }

            foreach (var communicationWorkspace in CommunicationSuperManager.CommunicationManager.WorkSpaces)
            {
                var tempCommunicationId = communicationWorkspace.Item.Id;
                communicationWorkspace.Item.IsDefaultBaseType = true;
                communicationWorkspace.Item.IsDefaultSms = IsCommunicationMethodPhoneSmsCapable;
                //Update all associated CommunicationLinks CommunicationId points to the new id.
                foreach (var communicationLinkWorkspace in CommunicationSuperManager.CommunicationLinkManager.WorkSpaces)
                {
                    if (communicationLinkWorkspace.Item.CommunicationId == tempCommunicationId)
                    {
                        if (communicationWorkspace.Item.IsPhoneNumber)
                        {
                            communicationLinkWorkspace.Item.Extension = PhoneExtension;
                        }

                        break;
                    }
                }
            }
        }

        private bool CommitUserFieldValueWorkSpaces(int recordId)
        {
            if (UserFieldValueManager == null || (UserFieldValueManager.Count == 0 && UserFieldValueManager.WorkSpaceCount == 0))
            {
                return true;
            }

            SaveErrorDataArea = MainRecordDataArea.SaveCustomFieldValues;

            try
            {
                while (UserFieldValueManager.WorkSpaceCount > 0)
                {

                    var workspace = UserFieldValueManager.WorkSpaces[0];
                    var originalId = workspace.Item.Id;
                    var clone = workspace.Item;

                    clone.RecordId = recordId;

                    if (workspace.Commit(true))
                    {
                        RecordCacheService?.CacheObject?.UpdateCustomFieldValueAsCompleted(originalId, workspace.Item.Id);
                        UpdateCache();
                    }
                    else
                    {
                        return false;
                    }

                    // commit any related documents created
                    var commitRecordId = UserFieldValueManager.LastCommittedId;
                    var associatedDocumentLink = DocumentSuperManager.DocumentRecordLinkManager.Items.FirstOrDefault(x => x.TableId == CurrentDramevioTableId && x.RecordId == -1);
                    if (associatedDocumentLink != null)
                    {
                        associatedDocumentLink.RecordId = CommittedRecordId;
                    }

                    var customFieldValueDocumentLink = DocumentSuperManager.DocumentRecordLinkManager.Items.FirstOrDefault(x => x.TableId == DramevioTableId.CustomFieldValue && x.RecordId == originalId);
                    if (customFieldValueDocumentLink != null)
                    {
                        customFieldValueDocumentLink.RecordId = commitRecordId;
                    }

                    DocumentSuperManager.CommitAllItems();
                }

            }
            catch (Exception ex)
            {
                Log.Exception(ex);
                return false;
            }

            return true;
        }

        private bool CommitDocumentsAndDocumentRecordLinkWorkSpaces(int recordId)
        {
            if (DocumentSuperManager == null || DocumentSuperManager.DocumentManager.WorkSpaceCount == 0)
            {
                return true;
            }

            SaveErrorDataArea = MainRecordDataArea.SavDocuments;

            return false;
        }

        /// <summary>
        /// Same commit loop as the record sources. A null manager or no workspaces counts as
        /// nothing to save.
        /// </summary>
        private bool CommitRecordGroupLinkWorkSpaces(int recordId)
        {
            if (RecordGroupLinkManager != null)
            {
                if (RecordGroupLinkManager.WorkSpaceCount == 0)
                {
                    return true;
                }

                SaveErrorDataArea = MainRecordDataArea.SaveRecordGroupLinks;

                try
                {
                    while (RecordGroupLinkManager.WorkSpaceCount > 0)
                    {

                        var workspace = RecordGroupLinkManager.WorkSpaces[0];
                        var wkspaceId = workspace.Item.Id;

                        // Group link workspaces were built by CompleteWorkspaceData without a
                        // record id, and it is filled in here.
                        workspace.Item.RecordId = recordId;

                        if (workspace.Commit(true))
                        {
                            RecordCacheService?.CacheObject?.UpdateRecordGroupLinkAsCompleted(wkspaceId, workspace.Item.Id);
                            UpdateCache();
                        }
                        else
                        {
                            return false;
                        }
                    }

                }
                catch (Exception ex)
                {
                    Log.Exception(ex);
                    return false;
                }

            }

            return true;
        }

        /// <summary>
        /// Count rather than WorkSpaceCount decides whether to run. Pending owners are then moved
        /// into workspaces so the loop commits them.
        /// </summary>
        private bool CommitRecordOwnerWorkSpaces(int recordId)
        {
            if (RecordOwnerManager != null)
            {
                if (RecordOwnerManager.Count == 0)
                {
                    return true;
                }

                SaveErrorDataArea = MainRecordDataArea.SaveRecordOwners;

                RecordOwnerManager?.MoveUncommittedItemsToWorkspaces();

                try
                {
                    while (RecordOwnerManager.WorkSpaceCount > 0)
                    {
                        var workspace = RecordOwnerManager.WorkSpaces[0];
                        var wkspaceId = workspace.Item.Id;

                        workspace.Item.RecordId = recordId;

                        if (workspace.Commit(true))
                        {
                            RecordCacheService?.CacheObject?.UpdateRecordOwnerAsCompleted(wkspaceId, workspace.Item.Id);
                            UpdateCache();
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Exception(ex);
                    return false;
                }

            }

            return true;
        }

        /// <summary>
        /// Job function workspaces come from JobFunctionIds through CompleteWorkspaceData. Here
        /// each gets the record id and is committed.
        /// </summary>
        private bool InsertJobFunctionLinks(int recordId)
        {
            if (ApplicantTypeLinkManager != null)
            {
                if (ApplicantTypeLinkManager.WorkSpaceCount == 0)
                {
                    return true;
                }

                SaveErrorDataArea = MainRecordDataArea.SaveJobFunctionLinks;

                try
                {
                    while (ApplicantTypeLinkManager.WorkSpaceCount > 0)
                    {

                        var workspace = ApplicantTypeLinkManager.WorkSpaces[0];
                        var wkspaceId = workspace.Item.Id;

                        workspace.Item.RecordId = recordId;

                        if (workspace.Commit(true))
                        {
                            RecordCacheService?.CacheObject?.UpdateKeywordLinkAsCompleted(wkspaceId, workspace.Item.Id);
                            UpdateCache();
                        }
                        else
                        {
                            return false;
                        }
                    }

                }
                catch (Exception ex)
                {
                    Log.Exception(ex);
                    return false;
                }

            }

            return true;
        }

        /// <summary>
        /// Throws ArgumentException naming the id for any table outside the listed set. For
        /// example, Jobs is accepted, and any table not listed fails.
        /// </summary>
        private static void ValidateDramevioTableIdentifier(DramevioTableId dramevioTableId)
        {
            if (!((dramevioTableId == DramevioTableId.AddressBookIndividual)
                  || (dramevioTableId == DramevioTableId.AddressBookObject) ||
                  (dramevioTableId == DramevioTableId.Venue) ||
                  (dramevioTableId == DramevioTableId.Person) ||
                  (dramevioTableId == DramevioTableId.Client) ||
                  // The tables of the super managers built on this class, which pass their own.
                  (dramevioTableId == DramevioTableId.Applicant) || (dramevioTableId == DramevioTableId.Company) || (dramevioTableId == DramevioTableId.CompanyContact) ||
                  (dramevioTableId == DramevioTableId.Jobs) || (dramevioTableId == DramevioTableId.Placement) || (dramevioTableId == DramevioTableId.Users) ||
                  (dramevioTableId == DramevioTableId.CompAcquisition)))
            {
                throw new ArgumentException(string.Format("BaseMainRecordSuperManager does not support DramevioTableId: {0}.", dramevioTableId));
            }
        }

        /// <summary>
        /// Runs only when Count is positive. The loop commits existing workspaces only and does not
        /// move pending items itself; AssignedKeywordRecordLinks is the member that does that move.
        /// </summary>
        private bool SaveKeywordLinks(int recordId)
        {
            /*******Insert Any KeywordLink WorkSpaces***********/
            if (KeywordRecordLinkManager != null)
            {
                if (KeywordRecordLinkManager.Count == 0)
                {
                    return true;
                }

                SaveErrorDataArea = MainRecordDataArea.SaveKeywordLinks;

                try
                {
                    while (KeywordRecordLinkManager.WorkSpaceCount > 0)
                    {

                        var workspace = KeywordRecordLinkManager.WorkSpaces[0];
                        var wkspaceId = workspace.Item.Id;

                        // Keyword link workspaces get the new record id just before commit.
                        workspace.Item.RecordId = recordId;

                        if (workspace.Commit(true))
                        {
                            RecordCacheService?.CacheObject?.UpdateKeywordLinkAsCompleted(wkspaceId, workspace.Item.Id);
                            UpdateCache();
                        }
                        else
                        {
                            return false;
                        }
                    }

                }

                catch (Exception ex)

                {
                    Log.Exception(ex);
                    return false;
                }

            }

            return true;
        }

        /// <summary>
        /// Returns false when no document manager was injected. An existing image document for the
        /// target is looked up through a freshly resolved IDocumentSuperManager.
        /// </summary>
        private bool AddImageDocument(string documentName, int documentCategoryId, DramevioTableId tableId, int recordId, byte[] imageBytes, string fileName)
        {
            if (DocumentSuperManager == null)
            {
                return false;
            }

            SaveErrorDataArea = MainRecordDataArea.SaveForeignKeyFields;

            var currentDoc = IoC.Resolve<IDocumentSuperManager>().DocumentManager.SelectDocumentOfType(tableId, recordId, DocumentType.Image, null, true).FirstOrDefault();
            if (currentDoc != null)
            {
                // When an image document already exists, only its file content is replaced, and
                // the name and category arguments are not used.
                return DocumentSuperManager.UpdateImageDocumentFileContent(currentDoc.Id, imageBytes, fileName);
            }

            return DocumentSuperManager.AddRecordImageDocument(
                documentName,
                documentCategoryId,
                fileName,
                imageBytes,
                tableId,
                recordId,
                true);
        }

        /// <summary>
        /// On first use, this creates the address workspace plus a primary link holding its
        /// temporary id, which the address commit later redirects. The address type follows the
        /// table: Client gives Person, Venue gives OtherObject, and any other table gives NotSet.
        /// </summary>
        private IWorkspace<IAddress> AddressWorkSpace
        {
            get
            {
                if (AddressSuperManager.AddressManager.WorkSpaceCount == 0)
                {
                    var workspace = AddressSuperManager.AddressManager.CreateWorkSpaceForInsert();

                    switch (CurrentDramevioTableId)
                    {
                        case DramevioTableId.Client:
                            workspace.Item.AddressType = AddressType.Person;
                            break;
                        case DramevioTableId.Venue:
                            workspace.Item.AddressType = AddressType.OtherObject;
                            break;
                        default:
                            workspace.Item.AddressType = AddressType.NotSet;
                            break;
                    }

                    //for dummy removal when no address is picked
                    AddressSuperManager.AddressLinkManager.CreateWorkSpaceForInsert(new AddressLink() {AddressId = workspace.Item.Id, IsPrimary = true });
                }

                // SingleWorkspace is read after the count check, so at least one address workspace
                // exists at this point.
                return AddressSuperManager.AddressManager.SingleWorkspace;
            }
        }

        /// <summary>
        /// Does nothing without an address workspace. Otherwise it drops the address and all links
        /// when every field is empty, or when the location id is exactly 0.
        /// </summary>
        private void UpdateAddressWorkspacePresence()
        {
            if (!HasAddressWorkspace)
            {
                return;
            }

            // The right side of the or decides on its own. Example: address text "x", post code
            // null, location 0 still clears the address.
            if ((string.IsNullOrEmpty(Address) && string.IsNullOrEmpty(PostCode) && (GeoLocationId ?? 0) == 0 && AddressLocationId == null) || AddressLocationId == 0)
            {
                AddressSuperManager.AddressManager.ClearAllLists();
                AddressSuperManager.AddressLinkManager.ClearAllLists();
            }
        }

        /// <summary>
        /// Returns the first phone workspace, and creates one when there is none. Creation needs
        /// CommunicationMethodIdPhone and throws without it. No link is made here;
        /// CompleteWorkspaceData adds it at save time.
        /// </summary>
        private IWorkspace<ICommunication> CommunicationPhoneWorkSpace
        {
            get
            {
                var communicationWorkspace = 
                    CommunicationSuperManager.GetFirstCommunicationWorkspaceOfType(CommunicationMethodRecordType.Phone);
                if (communicationWorkspace != null)
                {
                    return communicationWorkspace;
                }

                if (CommunicationMethodIdPhone == null)
                {
                    throw new Exception("_communicationMethodIdPhone required");
                }

                communicationWorkspace = CommunicationSuperManager.CommunicationManager.CreateWorkSpaceForInsert();
                communicationWorkspace.Item.RecordType = CommunicationMethodRecordType.Phone;
                communicationWorkspace.Item.CommunicationMethodId = (int)CommunicationMethodIdPhone;

                return communicationWorkspace;
            }
        }

        /// <summary>
        /// Same as the phone getter, for email, using CommunicationMethodIdEmail.
        /// </summary>
        private IWorkspace<ICommunication> CommunicationEmailWorkspace
        {
            get
            {
                var communicationWorkspace = 
                    CommunicationSuperManager.GetFirstCommunicationWorkspaceOfType(CommunicationMethodRecordType.Email);

                if (communicationWorkspace != null)
                {
                    return communicationWorkspace;
                }

                if (CommunicationMethodIdEmail == null)
                {
                    throw new Exception("_communicationMethodIdEmail required");
                }
                
                communicationWorkspace = CommunicationSuperManager.CommunicationManager.CreateWorkSpaceForInsert();
                communicationWorkspace.Item.RecordType = CommunicationMethodRecordType.Email;
                communicationWorkspace.Item.CommunicationMethodId = (int)CommunicationMethodIdEmail;
                
                return communicationWorkspace;
            }
        }

        /// <summary>
        /// Same as the phone getter, for web addresses, using CommunicationMethodIdUrl.
        /// </summary>
        private IWorkspace<ICommunication> CommunicationUrlWorkspace
        {
            get
            {
                var communicationWorkspace = 
                    CommunicationSuperManager.GetFirstCommunicationWorkspaceOfType(CommunicationMethodRecordType.WebAddress);

                if (communicationWorkspace != null)
                {
                    return communicationWorkspace;
                }

                if (CommunicationMethodIdUrl == null)
                {
                    throw new Exception("_communicationMethodIdUrl required");
                }

                communicationWorkspace = CommunicationSuperManager.CommunicationManager.CreateWorkSpaceForInsert();
                communicationWorkspace.Item.RecordType = CommunicationMethodRecordType.WebAddress;
                communicationWorkspace.Item.CommunicationMethodId = (int)CommunicationMethodIdUrl;

                return communicationWorkspace;
            }
        }

        /// <summary>
        /// Assigning this directly skips OnMandatoryFieldChanged. ChangeMandatoryFields sets it and
        /// then runs the hook.
        /// </summary>
        public TMandatoryFieldsInterface MandatoryFields { get; set; }

        public IBinaryDataHelper BinaryDataHelper { get; }

        public bool IsKeywordsValid => IsMandatoryKeywordsValid;

        /// <summary>
        /// Both flags are set from outside the class. This combines them without checking anything
        /// itself.
        /// </summary>
        public bool IsCustomFieldsAssignedAndValid => IsMandatoryCustomFieldsAssigned && IsCustomFieldsValid;

        public bool IsMandatoryCustomFieldsAssigned { get; set; }

        public bool IsCustomFieldsValid { get; set; }

        /// <summary>
        /// Returns true if the minimum keyword count is met and every mandatory keyword category has its minimum number of assigned keywords
        /// </summary>
        private bool IsMandatoryKeywordsValid
        {
            // Example: at least 2 keywords overall, and category 7 needs 1. Links in categories 7
            // and 9 pass the overall count, and category 7 is counted once, which meets its
            // minimum, so the result is true. The counts come from Items, not from workspaces.
            get
            {
                if (MandatoryFields.MinimumNumberOfKeywords > 0)
                {
                    if (KeywordRecordLinkManager.Count < MandatoryFields.MinimumNumberOfKeywords)
                    {
                        return false;
                    }
                }
                if ((MandatoryFields?.Keywords?.Count ?? 0) == 0)
                {
                    return true;
                }

                foreach (var mandatoryKeywordsFieldsData in MandatoryFields.Keywords)
                {
                    var cnt = 0;

                    foreach (var keywordLink in KeywordRecordLinkManager.Items)
                    {
                        if (keywordLink.KeywordCategoryId == mandatoryKeywordsFieldsData.RecordId)
                        {
                            cnt++;

                            // Counting for a category stops as soon as its minimum is reached.
                            if (cnt >= mandatoryKeywordsFieldsData.MinimumAssignments) { break; }
                        }
                    }

                    if (cnt < mandatoryKeywordsFieldsData.MinimumAssignments)
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        protected int? UsersCurrencyId { get; }

        /// <summary>
        /// Null when there is no cache service or no cache object, and CaptureRecordSaveCache then
        /// does nothing.
        /// </summary>
        protected IBaseMainNewRecordCacheObject RecordSaveCacheObject => RecordCacheService?.CacheObject;

        protected string RecordImageFilePath { get; private set; }

        protected int ImageDocumentCategoryId { get; private set; }

        protected string ImageDocumentName { get; private set; }

        protected byte[] RecordImageBytes { get; private set; }

        protected DramevioTableId ImageTableId { get; private set; }

        protected int ImageRecordId { get; private set; }



        /// <summary>
        /// Set by UpdateRecruitsForId and turned into applicant-type link workspaces by
        /// CompleteWorkspaceData.
        /// </summary>
        protected List<int> JobFunctionIds { get; set; }

        protected List<int> RecordGroupIdList { get; private set; }

        protected List<IKeywordRecordLink> KeywordLinks { get; private set; }

        protected IMainNewRecordCacheService RecordCacheService { get; }

        /// <summary>
        /// Null sets the list to null, so RecordGroupCount reads 0. Otherwise the contents are
        /// replaced in the same list instance.
        /// </summary>
        public void UpdateRecordGroups(IEnumerable<int> recordGroupIdList)
        {
            if (recordGroupIdList == null)
            {
                RecordGroupIdList = null;
                return;
            }
            if (RecordGroupIdList == null)
            {
                RecordGroupIdList = new List<int>();
            }
            RecordGroupIdList.Clear();
            RecordGroupIdList.AddRange(recordGroupIdList);
        }
        /// <summary>
        /// Same replace-or-null rule as UpdateRecordGroups, for job function ids.
        /// </summary>
        public void UpdateRecruitsForId(IEnumerable<int> recruitsForIds)
        {
            if (recruitsForIds == null)
            {
                JobFunctionIds = null;
                return;
            }
            if (JobFunctionIds == null)
            {
                JobFunctionIds = new List<int>();
            }
            JobFunctionIds.Clear();
            JobFunctionIds.AddRange(recruitsForIds);
        }
        /// <summary>
        /// Unlike the two methods above, null empties the list rather than nulling it.
        /// </summary>
        public void UpdateKeywordRecordLinks(IEnumerable<IKeywordRecordLink> keywordLinks)
        {
            if (KeywordLinks == null)
            {
                KeywordLinks = new List<IKeywordRecordLink>();
            }

            KeywordLinks.Clear();

            if (keywordLinks != null)
            {
                foreach (var keywordLink in keywordLinks)
                {
                    KeywordLinks.Add(keywordLink);
                }
            }
        }

        /// <summary>
        /// Swaps the rules and then runs the change hook so derived types can react.
        /// </summary>
        public void ChangeMandatoryFields(TMandatoryFieldsInterface mandatoryFields)
        {
            MandatoryFields = mandatoryFields;

            OnMandatoryFieldChanged();
        }

        /// <summary>
        /// The base has no duplicate search. Types that support one override this.
        /// </summary>
        public virtual int GetPossibleDuplicateCount()
        {
            throw new NotSupportedException();
        }

        public bool IsDuplicateCheckRequired { get; protected set; }

        /// <summary>
        /// Each assignment calls UpdateRecordSourceData. The first one already drops the source
        /// workspace, because the table is then null. RecordSourceLinkedOnDate keeps its value.
        /// </summary>
        public void ClearRecordSource()
        {
            RecordSourceTableId = null;
            RecordSourceRecordId = null;
            RecordSourceNotes = null;
            RecordSourceMediaChanelId = null;
        }

        /// <summary>
        /// Drives the Either check in IsAddressPartValid. Derived types may override it in place of
        /// the mandatory-fields setting.
        /// </summary>
        protected virtual MandatoryFieldEitherAllOption AddressValidationOption
        {
            get
            {
                return MandatoryFields.AddressOption;
            }
        }

        /// <summary>
        /// Turns the values picked so far into workspaces just before the save: the primary address
        /// becomes a link, the group and job ids become link workspaces, each communication gets a
        /// link, and the image becomes document workspaces.
        /// </summary>
        protected virtual void CompleteWorkspaceData()
        {
            if (CurrentWorkSpace?.Item?.PrimaryAddressId > 0)
            {
                var newAddressLink = AddressSuperManager.AddressLinkManager.CreateWorkSpaceForInsert();
                // The primary flag is set only for Client and Venue. Other tables get a
                // non-primary link.
                newAddressLink.Item.IsPrimary = CurrentDramevioTableId == DramevioTableId.Client ||
                                                CurrentDramevioTableId == DramevioTableId.Venue;

                newAddressLink.Item.AddressId = (int) CurrentWorkSpace.Item.PrimaryAddressId;
                newAddressLink.Item.TableId = CurrentDramevioTableId;
            }

            if (RecordGroupIdList?.Count > 0)
            {
                // The group links are rebuilt from the list each time. An empty or null list
                // leaves any existing group workspaces untouched.
                RecordGroupLinkManager.ClearAllLists();
                foreach (var recordGroupId in RecordGroupIdList)
                {
                    var recordGroupLinkItem = RecordGroupLinkManager.CreateWorkSpaceForInsert();
                    recordGroupLinkItem.Item.RecordGroupId = recordGroupId;
                    recordGroupLinkItem.Item.TableId = CurrentDramevioTableId;
                }
            }

            if (JobFunctionIds?.Count > 0)
            {
                // Same rebuild rule for job function links.
                ApplicantTypeLinkManager.ClearAllLists();
                foreach (var jobfunctionid in JobFunctionIds)
                {
                    var jobFunctionLinkItem = ApplicantTypeLinkManager.CreateWorkSpaceForInsert();
                    jobFunctionLinkItem.Item.TypeListItemId = jobfunctionid;
                    jobFunctionLinkItem.Item.TableId = CurrentDramevioTableId;
                }
            }

            //only assigns main record example Client or Person, additional records (CompanyAcquisition for example) 
            //must handle this explicitly
            if (CommunicationSuperManager.CommunicationManager.WorkSpaceCount > 0)
            {
                foreach (var communicationWorkspace in CommunicationSuperManager.CommunicationManager.WorkSpaces)
                {
                    // A link is added only when the link manager has no item under the
                    // communication's id.
                    if (CommunicationSuperManager.CommunicationLinkManager.ItemById(communicationWorkspace.Item.Id) == null)
                    {
                        var communicationLink = CommunicationSuperManager.CommunicationLinkManager.CreateWorkSpaceForInsert();
                        communicationLink.Item.CommunicationId = communicationWorkspace.Item.Id;
                        communicationLink.Item.TableId = CurrentDramevioTableId;
                        communicationLink.Item.IsDefaultBaseType = true;
                        // A phone link is marked as default SMS only when the method is flagged
                        // SMS capable.
                        if (communicationWorkspace.Item.IsPhoneNumber && IsCommunicationMethodPhoneSmsCapable)
                        {
                            communicationLink.Item.IsDefaultSms = true;
                        }
                    }
                }
            }

            AssignRecordImage();
        }

        /// <summary>
        /// Returns the items of the address link workspaces, or null when there are none. As a side
        /// effect, it marks the first link primary on the item itself.
        /// </summary>
        protected List<IAddressLink> AssignedAddressLinks
        {
            get
            {
                var list = (AddressSuperManager.AddressLinkManager?.WorkSpaceCount ?? 0) == 0
                    ? null
                    : AddressSuperManager.AddressLinkManager.WorkSpaces.Select(obj => obj.Item).ToList();

                if (list?.Count > 0)
                {
                    list[0].IsPrimary = true;
                }

                return list; 
            }
        }

        protected List<IKeywordRecordLink> AssignedKeywordRecordLinks
        {
            get
            {
                // Pending items are moved into workspaces first. The result is null, not an empty
                // list, when there are none.
                KeywordRecordLinkManager?.MoveUncommittedItemsToWorkspaces();

                return (KeywordRecordLinkManager?.WorkSpaceCount ?? 0) == 0
                    ? null
                    : KeywordRecordLinkManager.WorkSpaces.Select(obj => obj.Item).ToList();
            }
        }

        protected List<IUserFieldValue> AssignedCustomFieldValues
        {
            get
            {
                // Same move-then-read rule as the keyword links.
                UserFieldValueManager?.MoveUncommittedItemsToWorkspaces();

                return (UserFieldValueManager?.WorkSpaceCount ?? 0) == 0
                    ? null
                    : UserFieldValueManager.WorkSpaces.Select(obj => obj.Item).ToList();
            }
        }

        /// <summary>
        /// Returns only the first source. When a table and record are picked, one is created if
        /// none exists, and every source is stamped with the current user from StaticUserProxy as
        /// assigner.
        /// </summary>
        protected IRecordSource AssignedRecordSources
        {
            get
            {
                RecordSourceManager?.MoveUncommittedItemsToWorkspaces();

                if (RecordSourceRecordId > 0 && RecordSourceTableId > DramevioTableId.NotDefined && RecordSourceManager != null)
                {
                    if (RecordSourceManager.WorkSpaceCount == 0)
                    {
                        var recordSourceWorkspace = RecordSourceManager.CreateWorkSpaceForInsert();
                        recordSourceWorkspace.Item.TableId = CurrentDramevioTableId;
                        recordSourceWorkspace.Item.SourceTableId = RecordSourceTableId.Value;
                        recordSourceWorkspace.Item.SourceRecordId = RecordSourceRecordId.Value;
                        recordSourceWorkspace.Item.Notes = RecordSourceNotes;
                    }
                    foreach (var workspace in RecordSourceManager.WorkSpaces)
                    {
                        workspace.Item.AssignedByUserId = StaticUserProxy.UserProxy.User.Id;
                    }

                    return RecordSourceManager.WorkSpaces.Select(obj => obj.Item).FirstOrDefault();
                }

                return null;
            }
        }

        /// <summary>
        /// Same move-then-read rule, and null when there are no owners.
        /// </summary>
        protected List<IRecordOwner> AssignedRecordOwners
        {
            get
            {
                RecordOwnerManager?.MoveUncommittedItemsToWorkspaces();

                return (RecordOwnerManager?.WorkSpaceCount ?? 0) == 0
                    ? null
                    : RecordOwnerManager.WorkSpaces.Select(obj => obj.Item).ToList();
            }
        }

        /// <summary>
        /// Taken from the document manager's new single-insert objects for this table.
        /// </summary>
        protected List<ISingleInsertDocumentObject> AssignedDocuments => DocumentSuperManager.GetNewSingleDocumentObjects(CurrentDramevioTableId);

        private int AddressPartFillCount => (AddressLocationId > 0 ? 1 : 0) + (!string.IsNullOrEmpty(Address) ? 1 : 0) +
                                   (!string.IsNullOrEmpty(PostCode) ? 1 : 0);

        /// <summary>
        /// Number of the three channels with text, from 0 to 3. IsCommunicationPartValid reads it
        /// for the Either case.
        /// </summary>
        private int CommunicationPartFillCount => (!string.IsNullOrEmpty(PhoneNumber) ? 1 : 0) 
                                       + (!string.IsNullOrEmpty(EmailAddress) ? 1 : 0) 
                                       + (!string.IsNullOrEmpty(WebAddress) ? 1 : 0);

        /// <summary>
        /// Copies clones of every pending item into the cache before any linked commit, so the
        /// cache holds the whole set. The commit steps then mark entries complete by their
        /// temporary ids.
        /// </summary>
        protected virtual void CaptureRecordSaveCache()
        {
            if (RecordSaveCacheObject == null)
            {
                return;
            }
            RecordSaveCacheObject.MasterRecordId = CommittedRecordId;

            if (RecordGroupLinkManager?.WorkSpaceCount > 0)
            {
                foreach (var item in RecordGroupLinkManager.WorkSpaces)
                {
                    RecordSaveCacheObject.AddRecordGroupLink(item.Item.Clone(true));
                }
            }
            if (ApplicantTypeLinkManager?.WorkSpaceCount > 0)
            {
                foreach (var item in ApplicantTypeLinkManager.WorkSpaces)
                {
                    RecordSaveCacheObject.AddJobFunctionLink(item.Item.Clone(true));
                }
            }
            
            // The image details are cached as well, so the image step can be redone from the
            // cache.
            if (HasRecordImage)
            {
                RecordSaveCacheObject.ImageFilePath = RecordImageFilePath;
                RecordSaveCacheObject.ImageDocumentCategoryId = ImageDocumentCategoryId;
                RecordSaveCacheObject.ImageDocumentName = ImageDocumentName;
                RecordSaveCacheObject.RecordImageBytes = RecordImageBytes;
                RecordSaveCacheObject.ImageTableId = ImageTableId;
                RecordSaveCacheObject.ImageRecordId = ImageRecordId;
            }

            if (AddressSuperManager?.AddressManager?.WorkSpaceCount > 0)
            {
                foreach (var item in AddressSuperManager.AddressManager.WorkSpaces)
                {
                    RecordSaveCacheObject.AddAddress(item.Item.Clone(true));
                }
            }

            if (AddressSuperManager?.AddressLinkManager?.WorkSpaceCount > 0)
            {
                foreach (var item in AddressSuperManager.AddressLinkManager.WorkSpaces)
                {
                    RecordSaveCacheObject.AddAddressLink(item.Item.Clone(true));
                }
            }

            if (CommunicationSuperManager?.CommunicationManager?.WorkSpaceCount > 0)
            {
                foreach (var item in CommunicationSuperManager.CommunicationManager.WorkSpaces)
                {
                    RecordSaveCacheObject.AddCommunication(item.Item.Clone(true));
                }
            }

            if (CommunicationSuperManager?.CommunicationLinkManager?.WorkSpaceCount > 0)
            {
                foreach (var item in CommunicationSuperManager.CommunicationLinkManager.WorkSpaces)
                {
                    RecordSaveCacheObject.AddCommunicationLink(item.Item.Clone(true));
                }
            }

            if (UserFieldValueManager.WorkSpaceCount > 0)
            {
                foreach (var item in UserFieldValueManager.WorkSpaces)
                {
                    RecordSaveCacheObject.AddCustomFieldValue(item.Item.Clone(true));
                }
            }

            if (KeywordRecordLinkManager.WorkSpaceCount > 0)
            {
                foreach (var item in KeywordRecordLinkManager.WorkSpaces)
                {
                    RecordSaveCacheObject.AddKeywordRecordLink(item.Item.Clone(true));
                }
            }

            if (RecordOwnerManager.WorkSpaceCount > 0)
            {
                foreach (var item in RecordOwnerManager.WorkSpaces)
                {
                    RecordSaveCacheObject.AddRecordOwner(item.Item.Clone(true));
                }
            }

            if (RecordSourceManager.WorkSpaceCount > 0)
            {
                foreach (var item in RecordSourceManager.WorkSpaces)
                {
                    RecordSaveCacheObject.AddRecordSource(item.Item.Clone(true));
                }
            }
        }

        /// <summary>
        /// An optional part is always valid. Under Either, every part shares one any-of check.
        /// Otherwise the address needs its minimum text length, the post code needs one character,
        /// and the location needs a positive id.
        /// </summary>
        private bool IsAddressPartValid(bool isMandatory, string addressPartText, IWorkspace<IAddress> workspace, AddressPart addressPart)
        {
            if (!isMandatory)
            {
                return true;
            }

            if (AddressValidationOption == MandatoryFieldEitherAllOption.Either)
            {
                return MandatoryFields.IsAddressAnyOptionValid(Address, PostCode, AddressLocationId);
            }

            switch (addressPart)
            {
                case AddressPart.Address:
                    return IsAddressLongEnough(MandatoryFields.AddressTextMinimumLength);
                case AddressPart.PostCode:
                    return IsPostCodeLongEnough(MandatoryFields.IsPostCodeRequired ? 1 : null);
                case AddressPart.Location:
                    return AddressLocationId > 0;
                default:
                    return true;
            }
        }

        /// <summary>
        /// The workspace must exist and report valid when the part is required under All, or
        /// required under Either with nothing entered anywhere, or when text was entered. Otherwise
        /// the part is valid. Example: Either, email required, phone entered, email empty gives a
        /// fill count of 1 and no email text, so the result is true.
        /// </summary>
        private bool IsCommunicationPartValid(bool isMandatory, string communicationText, IWorkspace<ICommunication> workspace)
        {
            if ((isMandatory && MandatoryFields.CommunicationOption == MandatoryFieldEitherAllOption.All)
                || (isMandatory && MandatoryFields.CommunicationOption == MandatoryFieldEitherAllOption.Either &&
                    MandatoryFields.IsAnyCommunicationMandatory &&
                    CommunicationPartFillCount == 0) ||
                (!string.IsNullOrEmpty(communicationText)))
            {
                if (workspace == null)
                {
                    return false;
                }
                
                return workspace.IsValid;
            }

            return true;
        }

        private bool IsAddressLongEnough(int? minimumLength)
        {
            return Address.IsMinimumLength(minimumLength);
        }

        private bool IsPostCodeLongEnough(int? minimumLength)
        {
            return PostCode.IsMinimumLength(minimumLength);
        }


        /// <summary>
        /// Removes the workspace and the first link that holds its id straight from the managers'
        /// lists. A null workspace is ignored.
        /// </summary>
        protected void RemoveCommunicationWorkspace(IWorkspace<ICommunication> communicationItemWorkSpace)
        {
            if (communicationItemWorkSpace == null)
            {
                return;
            }

            CommunicationSuperManager.CommunicationManager.WorkSpaces.Remove(communicationItemWorkSpace);
            IWorkspace<ICommunicationLink> communicationLinkWorkspace = null;
            foreach (var workSpace in CommunicationSuperManager.CommunicationLinkManager.WorkSpaces)
            {
                if (workSpace.Item.CommunicationId == communicationItemWorkSpace.Item.Id)
                {
                    communicationLinkWorkspace = workSpace;
                    break;
                }
            }

            if (communicationLinkWorkspace != null)
            {
                CommunicationSuperManager.CommunicationLinkManager.WorkSpaces.Remove(communicationLinkWorkspace);
            }
        }

        /// <summary>
        /// Raised by the SaveErrorDataArea setter. A handler that throws stops the save step that
        /// set the stage.
        /// </summary>
        protected void OnSaving(MainRecordDataArea dataArea)
        {
            Saving?.Invoke(this, dataArea);
        }

        protected virtual void OnMandatoryFieldChanged()
        {
        }

        /// <summary>
        /// With a table and a positive record id, this fills the single source workspace, creating
        /// it if needed, from all five values. It defaults the linked date to now and stamps the
        /// current user. Otherwise any source workspace is dropped. Example: setting the table
        /// while the record is null clears; setting the record afterwards creates.
        /// </summary>
        private void UpdateRecordSourceData()
        {
            if (RecordSourceManager == null)
            {
                throw new Exception("RecordSourceManager need to be assigned");
            }

            if (RecordSourceTableId > DramevioTableId.NotDefined && RecordSourceRecordId > 0)
            {
                var workSpace = RecordSourceManager.WorkSpaceCount == 0
                    ? RecordSourceManager.CreateWorkSpaceForInsert()
                    : RecordSourceManager.WorkSpaces[0];

                var item = workSpace.Item;
                item.SourceTableId = RecordSourceTableId.GetValueOrDefault();
                item.SourceRecordId = (RecordSourceRecordId.HasValue) ? RecordSourceRecordId.GetValueOrDefault() : 0;
                item.MediaChannelListItemId = RecordSourceMediaChanelId;
                item.Notes = RecordSourceNotes;
                item.LinkedOnDate = RecordSourceLinkedOnDate.HasValue ? RecordSourceLinkedOnDate.GetValueOrDefault() : DateTime.Now;
                item.AssignedByUserId = StaticUserProxy.UserProxy.User.Id;
            }
            else
            {
                if (RecordSourceManager.WorkSpaceCount > 0)
                {
                    RecordSourceManager.ClearAllLists();
                }
            }
        }

        /// <summary>
        /// Acts only for Client, Person and Venue, and only when image bytes were captured. It
        /// creates document, file and link workspaces that share the new document's temporary id.
        /// </summary>
        private void AssignRecordImage()
        {
            // First need to only do this if it is a client, person or venue!
            if (CurrentDramevioTableId != DramevioTableId.Client && CurrentDramevioTableId != DramevioTableId.Person &&
                CurrentDramevioTableId != DramevioTableId.Venue)
            {
                return;
            }

            if (RecordImageBytes == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(RecordImageFilePath))
            {
                RecordImageFilePath = "C:\\Image.png";
            }

            // The three workspaces are created together so each can take the document's id before
            // anything is committed.
            var newRecordImageDocumentWorkspace = DocumentSuperManager.DocumentManager.CreateWorkSpaceForInsert();
            var newDocumentLinkWorkspace = DocumentSuperManager.DocumentRecordLinkManager.CreateWorkSpaceForInsert();
            var newRecordDocumentFileWorkspace = DocumentSuperManager.DocumentFileManager.CreateWorkSpaceForInsert();

            newRecordImageDocumentWorkspace.Item.FileContent = RecordImageBytes;
            newRecordImageDocumentWorkspace.Item.Name = ImageDocumentName;
            newRecordImageDocumentWorkspace.Item.CategoryListItemId = ImageDocumentCategoryId;
            newRecordImageDocumentWorkspace.Item.FileName = Path.GetFileName(RecordImageFilePath);
            newRecordImageDocumentWorkspace.Item.TableId = ImageTableId;
            newRecordImageDocumentWorkspace.Item.RecordId = ImageRecordId;
            newRecordImageDocumentWorkspace.Item.RecordType = DocumentType.Image;

            newRecordDocumentFileWorkspace.Item.DocumentId = newRecordImageDocumentWorkspace.Item.Id;
            newRecordDocumentFileWorkspace.Item.FileContent = RecordImageBytes;
            newRecordDocumentFileWorkspace.Item.FileSize = RecordImageBytes.LongLength;
            newRecordDocumentFileWorkspace.Item.FileName = Path.GetFileName(RecordImageFilePath);
            newRecordDocumentFileWorkspace.Item.FileDateTime = DateTime.Now;
            newRecordDocumentFileWorkspace.Item.IsDefault = true;
            newRecordDocumentFileWorkspace.Item.CompressionVersion = PackVersion.NewCompress;
            newRecordDocumentFileWorkspace.Item.EncryptionVersion = PackVersion.UnEncrypted;

            newDocumentLinkWorkspace.Item.DocumentId = newRecordImageDocumentWorkspace.Item.Id;
            newDocumentLinkWorkspace.Item.IsPrimary = true;
            // The link gets the image table and is primary, and no record id is set on it here.
            newDocumentLinkWorkspace.Item.TableId = ImageTableId;
        }
    }
}
