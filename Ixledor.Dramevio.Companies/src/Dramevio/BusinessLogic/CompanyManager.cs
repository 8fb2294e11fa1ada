/*
 * Loads and saves company records for the business layer by passing each request to a company DAO.
 * Select methods hand the DAO call to the base RunToAdaptor or RunToListAdaptor helpers, which
 * produce ICompany results. Most update methods take an ICompany, call one DAO update and copy the
 * new values onto that object only when the DAO reports success. If the DAO call fails, the
 * caller's object keeps its old values. The base manager's insert, update, delete and archive
 * hooks are overridden to raise task events for the Companies table after the base work is queued.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Common.DataProxies.Helpers;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects;
using Ixledor.Dramevio.Interfaces.MediaAdvertising.BusinessObjects;
using Ixledor.Dramevio.Interfaces.RecordOwnership.BusinessObjects;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Companies;
using Ixledor.Dramevio.Lib.Compliance;
using Ixledor.Dramevio.Lib.Extensions;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Validators;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// Company manager built on the shared main-record manager base. It adds company-only queries,
    /// field-group updates and the task-event hooks, and it pins the manager to the Companies table
    /// id.
    /// </summary>
    public class CompanyManager : BaseMainRecordBusinessObjectManager<ICompany, Company, ICompanySelectDto, ICompanyDto>, ICompanyManager
    {
        #region Fields

        /// <summary>
        /// Typed handle to the same DAO the base class holds as Dao. It gives access to
        /// company-specific calls, and every constructor assigns it.
        /// </summary>
        private ICompanyDao _dao;

        #endregion

        #region Constructor

        /// <summary>
        /// Builds a DAO with no data proxy and the static current user's id, then runs in
        /// PropertiesOnly mode. The user id is read once here, at construction.
        /// </summary>
        public CompanyManager() : this(new CompanyDao(null, StaticUserProxy.UserProxy.User.Id), new CompanyAdaptor(), ManagerOptionMode.PropertiesOnly)
        {
            // Reads the DAO back through the base Dao property. The cast holds only while Dao is
            // still an ICompanyDao.
            _dao = (ICompanyDao)Dao;
        }

        /// <summary>
        /// Lets a caller supply a data proxy and mode. The DAO still takes its user id from the
        /// static user proxy.
        /// </summary>
        public CompanyManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new CompanyDao(dataProxy, StaticUserProxy.UserProxy.User.Id), new CompanyAdaptor(), managerOptionMode)
        {
            _dao = (ICompanyDao)Dao;
        }

        /// <summary>
        /// The given userProxy goes only to the base manager. The DAO is still created with the
        /// static user's id, not that proxy's user.
        /// </summary>
        public CompanyManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new CompanyDao(dataProxy, StaticUserProxy.UserProxy.User.Id), new CompanyAdaptor(), managerOptionMode, userProxy)
        {
            _dao = (ICompanyDao)Dao;
        }

        /// <summary>
        /// All other constructors chain here. TableId is set after the base constructor, so base
        /// code running during construction does not yet see the Companies table id.
        /// </summary>
        public CompanyManager(ICompanyDao dao, ICommonWorkspaceAdaptor<ICompany, ICompanySelectDto, ICompanyDto> adaptor, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null) : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
            TableId = (int)DramevioTableId.Companies;
        }

        #endregion

        /// <summary>
        /// isApi is passed straight to the DAO. The single row is converted to an ICompany by
        /// RunToAdaptor.
        /// </summary>
        public ICompany SelectFirst(int id, bool isApi = false)
        {
            return RunToAdaptor(() => _dao.SelectFirst(id, isApi));
        }

        /// <summary>
        /// Each boolean filter and the optional owner id go to the DAO unchanged. The rows come
        /// back as a list through RunToListAdaptor.
        /// </summary>
        public ICollection<ICompany> Select(string name, bool agencyOnly, bool supplierOnly, bool umbrellaOnly, bool customerOnly, bool competitorOnly, int? ownerUserId)
        {
            return RunToListAdaptor(() => _dao.Select(name, agencyOnly, supplierOnly, umbrellaOnly, customerOnly, competitorOnly, ownerUserId));
        }

        public ICollection<ICompany> SelectSubsidiaries(int companyId, bool includeGroup)
        {
            // DisableUpdates runs before the query. Only this method and SelectAdvancedFind do
            // this among the selects.
            DisableUpdates();
            return RunToListAdaptor(() => _dao.SelectSubsidiaries(companyId, includeGroup));
        }

        public ICollection<ICompany> SelectBasic(IEnumerable<int> idList, int? companyContactId)
        {
            // The id list reaches the DAO as one comma-separated string parameter rather than a
            // table or repeated parameters.
            return RunToListAdaptor(() => _dao.SelectBasic(idList.ConvertIntListToCommaString(), companyContactId));
        }

        public ICollection<ICompany> SelectAdvancedFind(string searchText, bool searchContactName, bool includeArchived, int? associatedUserId, bool isAssociatedUserCreator, bool isAssociatedUserOwner)
        {
            // As in SelectSubsidiaries, updates are disabled before the search results are loaded.
            DisableUpdates();
            return RunToListAdaptor(() => _dao.SelectAdvancedFind(searchText, searchContactName, includeArchived, associatedUserId, isAssociatedUserCreator, isAssociatedUserOwner));
        }

        public ICompany SelectRecordCard(int id)
        {
            // The DAO's record-card row is converted to an ICompany in the same way as
            // SelectFirst.
            return RunToAdaptor(() => _dao.SelectRecordCard(id));
        }

        [Obsolete("Use SelectPossibleDuplicate() instead")]
        public ICollection<ICompany> SelectDuplicate(string companyName, string email, string telephone, string webAddress, bool checkPreviousNames = true, bool includeArchived = true, int maxRows = 50)
        {
            // The DAO applies maxRows, checkPreviousNames and includeArchived. Their defaults are
            // 50, true and true.
            return RunToListAdaptor(() => _dao.SelectDuplicate(companyName, email, telephone, webAddress, checkPreviousNames, includeArchived, maxRows));
        }

        public int SelectPossibleDuplicateCount(string name, string knownAs, string telephone, string webAddress, string emailAddress)
        {
            // Returns the DAO's raw count with no adaptor step. It takes the same five arguments
            // as SelectPossibleDuplicate, so a caller can check the count before loading the rows.
            return _dao.SelectPossibleDuplicateCount(name, knownAs, telephone, webAddress, emailAddress);
        }

        public ICollection<ICompany> SelectPossibleDuplicate(string name, string knownAs, string telephone, string webAddress, string emailAddress)
        {
            // Loads the possible duplicates for the same five values that
            // SelectPossibleDuplicateCount counts.
            return RunToListAdaptor(() => _dao.SelectPossibleDuplicate(name, knownAs, telephone, webAddress, emailAddress));
        }

        public bool UpdateAdditionalInfo(ICompany company, int modifiedUserId, int? accessUserGroupId, int? referenceMonths, int? referenceNumber, int? maximumNumberOfCvsToSend, bool noCompanyMarketing, bool isExclusive, bool isCustomer, bool isUmbrella, bool isAgency, bool isSupplier, bool isCompetitor, bool isKeyAccount)
        {
            // One DAO call writes the access group, reference settings, CV limit, marketing flag
            // and the six company-type flags together.
            var result = _dao.CompanyAdditionalInfoUpdate(company.Id, modifiedUserId, accessUserGroupId, referenceMonths, referenceNumber, maximumNumberOfCvsToSend, noCompanyMarketing, isExclusive, isCustomer, isUmbrella, isAgency, isSupplier, isCompetitor, isKeyAccount);
            if (result)
            {
                company.ModifiedUserId = modifiedUserId;
                // ModifiedDateTime is this process's local DateTime.Now, not a time read back from
                // the database, so it can differ slightly from the stored value.
                company.ModifiedDateTime = DateTime.Now;
                company.AccessUserGroupId = accessUserGroupId;
                company.ReferenceMonths = referenceMonths;
                company.ReferenceNumber = referenceNumber;
                company.MaximumNumberOfCvsToSend = maximumNumberOfCvsToSend;
                company.NoCompanyMarketing = noCompanyMarketing;
                company.IsExclusive = isExclusive;
                company.IsCustomer = isCustomer;
                company.IsUmbrella = isUmbrella;
                company.IsAgency = isAgency;
                company.IsSupplier = isSupplier;
                company.IsCompetitor = isCompetitor;
                company.IsKeyAccount = isKeyAccount;
            }
            return result;
        }

        public ParentRecordAssignmentResult CompanyAssignParent(ICompany company, int modifiedUserId, int? parentCompanyId, int childCompanyId, string parentCompanyName, string childCompanyName)
        {
            // The DAO returns an int code. Only the value equal to
            // ParentRecordAssignmentResult.Success changes the object.
            var result = _dao.CompanyAssignParent(modifiedUserId, parentCompanyId, childCompanyId);
            if (result == (int)ParentRecordAssignmentResult.Success)
            {
                company.ModifiedDateTime = DateTime.Now;
                company.ModifiedUserId = modifiedUserId;
                // A null parentCompanyId is copied as well. On success it clears the parent on the
                // object, together with the name supplied by the caller.
                company.ParentCompanyId = parentCompanyId;
                company.ParentCompanyName = parentCompanyName;
            }
            // Any other code is cast to the enum and returned unchanged, so the caller learns why
            // the assignment was refused.
            return (ParentRecordAssignmentResult)result;
        }

        public bool UpdateKnownAs(ICompany company, int modifiedUserId, string knownAs)
        {
            // Returns false before touching the object, so a failed save leaves the old KnownAs in
            // place.
            if (!_dao.UpdateKnownAs(company.Id, modifiedUserId, knownAs)) return false;

            company.KnownAs = knownAs;
            return true;
        }

        public bool UpdatePoNumberOption(ICompany company, int modifiedUserId, CompanyPoNumberOption poNumberOption)
        {
            // The enum goes to the DAO as its byte value, so stored values follow the enum's
            // underlying numbers.
            if (!_dao.UpdatePoNumberOption(company.Id, modifiedUserId, (byte)poNumberOption)) return false;

            company.PoNumberOption = poNumberOption;
            return true;
        }

        public bool UpdateRegistrationNumber(ICompany company, int modifiedUserId, string registrationNumber)
        {
            // Same guard pattern: the object changes only when the DAO reports success.
            if (!_dao.UpdateRegistrationNumber(company.Id, modifiedUserId, registrationNumber)) return false;

            company.RegistrationNumber = registrationNumber;
            return true;
        }

        public ICompanyRecordStatistics SelectStatistics(int companyId, int currencyId)
        {
            // The statistics come straight from the DAO for the given currency and do not pass
            // through the adaptor.
            return _dao.SelectStatistics(companyId, currencyId);
        }

        public bool UpdateProfile(ICompany company, string profileHtml, string profile, int? modifiedUserId = null, bool isAudited = false, string auditComment = null)
        {
            // With no explicit user, the instance UserProxy's user is recorded as the modifier.
            // The constructors use the static proxy instead.
            if (!modifiedUserId.HasValue)
                modifiedUserId = UserProxy.User.Id;

            // Both the HTML and the plain text forms of the profile are stored in one call, with
            // optional audit details.
            var result = _dao.UpdateProfile(company.Id, profileHtml, profile, modifiedUserId, isAudited, auditComment);
            if (result)
            {
                company.ProfileHtml = profileHtml;
                company.Profile = profile;
                company.ModifiedDateTime = DateTime.Now;
                company.ModifiedUserId = modifiedUserId;
            }
            return result;
        }

        public bool UpdateSize(ICompany company, int? sizeListItemId, string name, int modifiedUserId, bool isAudited, string auditComment)
        {
            // The DAO receives only the list item id. The display name is kept on the object
            // alone, so callers must pass the name that matches sizeListItemId.
            var result = _dao.UpdateSize(company.Id, sizeListItemId, modifiedUserId, isAudited, auditComment);
            if (result)
            {
                company.ModifiedDateTime = DateTime.Now;
                company.ModifiedUserId = modifiedUserId;
                company.CompanySizeListItemId = sizeListItemId;
                company.CompanySizeName = name;
            }
            return result;
        }

        public bool UpdateIndustry(ICompany company, string name, int? industryListItemId, int modifiedUserId)
        {
            // As with UpdateSize, industry is saved by id only, and name is used just to refresh
            // the cached IndustryName.
            var result = _dao.UpdateIndustry(company.Id, industryListItemId, modifiedUserId);
            if (result)
            {
                company.ModifiedDateTime = DateTime.Now;
                company.ModifiedUserId = modifiedUserId;
                company.IndustryListItemId = industryListItemId;
                company.IndustryName = name;
            }
            return result;
        }

        [Obsolete("This is never to be used")]
        public bool DetailUpdate(ICompany company, int modifiedUserId, string knownAs, string generalNotes, bool isAgency, bool noCompanyMarketing, bool excludeEmail, bool excludeLetter, bool excludeSms, bool isUmbrella, bool isSupplier, bool isCustomer, string registrationNumber, bool isVatRegistered, string vatRegistrationNumber, bool isExclusive, string cultureNotes, CompliantLevel? creditCheckCompliantLevel, CompanyPoNumberOption poNumberOption, bool isCis, string uniqueTaxReference, bool isCompetitor, int? referenceMonths, int? referenceNumber)
        {
            // The three exclusion arguments are not among the values sent to the DAO. The credit
            // check level is cast to a nullable byte, so null stays null.
            if (!_dao.DetailUpdate(company.Id, modifiedUserId, knownAs, generalNotes, isAgency, noCompanyMarketing, isUmbrella, isSupplier, isCustomer, registrationNumber, isVatRegistered, vatRegistrationNumber, isExclusive, cultureNotes, ((byte?)creditCheckCompliantLevel), (byte)poNumberOption, isCis, uniqueTaxReference, isCompetitor, referenceMonths, referenceNumber))
                return false;

            company.ModifiedDateTime = DateTime.Now;
            company.ModifiedUserId = modifiedUserId;
            company.KnownAs = knownAs;
            company.GeneralNotes = generalNotes;
            company.IsAgency = isAgency;
            company.IsUmbrella = isUmbrella;
            company.IsSupplier = isSupplier;
            company.IsCustomer = isCustomer;
            company.RegistrationNumber = registrationNumber;
            company.IsVatRegistered = isVatRegistered;
            company.VatRegistrationNumber = vatRegistrationNumber;
            company.IsExclusive = isExclusive;
            company.CultureNotes = cultureNotes;
            company.CreditCheckCompliantLevel = creditCheckCompliantLevel;
            company.PoNumberOption = poNumberOption;
            company.IsCis = isCis;
            company.UniqueTaxReference = uniqueTaxReference;
            company.IsCompetitor = isCompetitor;
            company.ReferenceMonths = referenceMonths;
            company.ReferenceNumber = referenceNumber;
            return true;
        }

        public bool OptionsUpdate(ICompany company, int? modifiedUserId, string registrationNumber, bool isVatRegistered, string vatRegistrationNumber, CompanyPoNumberOption poNumberOption, bool isCis, string uniqueTaxReference, int? referenceMonths, int? referenceNumber, bool isExclusive, int? maximumNumberOfCvsToSend, CompliantLevel? creditCheckCompliantLevel, bool isAudited = false, string auditComment = null)
        {
            // Falls back to the instance user as in UpdateProfile. The resolved id is then both
            // sent and stored on the object.
            if (!modifiedUserId.HasValue)
                modifiedUserId = UserProxy.User.Id;

            // The PO option becomes a byte. A null creditCheckCompliantLevel is passed as a null
            // byte? rather than a default level.
            var result = _dao.OptionsUpdate(company.Id, modifiedUserId, registrationNumber, isVatRegistered, vatRegistrationNumber, (byte)poNumberOption, isCis, uniqueTaxReference, referenceMonths, referenceNumber, isExclusive, maximumNumberOfCvsToSend, ((byte?)creditCheckCompliantLevel), isAudited, auditComment);
            if (result)
            {
                company.ModifiedDateTime = DateTime.Now;
                company.ModifiedUserId = modifiedUserId;
                company.RegistrationNumber = registrationNumber;
                company.IsVatRegistered = isVatRegistered;
                company.VatRegistrationNumber = vatRegistrationNumber;
                company.PoNumberOption = poNumberOption;
                company.IsCis = isCis;
                company.UniqueTaxReference = uniqueTaxReference;
                company.ReferenceMonths = referenceMonths;
                company.ReferenceNumber = referenceNumber;
                company.IsExclusive = isExclusive;
                company.MaximumNumberOfCvsToSend = maximumNumberOfCvsToSend;
                company.CreditCheckCompliantLevel = creditCheckCompliantLevel;
            }
            return result;
        }

        public bool NameDetailsUpdate(ICompany company, int modifiedUserId, string name, string knownAs, bool isCustomer, bool isSupplier, bool isAgency, bool isCompetitor, bool isUmbrella)
        {
            // Saves the name, the known-as name and five type flags together. On failure the
            // object is left unchanged.
            if (!_dao.NameDetailsUpdate(company.Id, modifiedUserId, name, knownAs, isCustomer, isSupplier, isAgency, isCompetitor, isUmbrella)) return false;

            company.ModifiedDateTime = DateTime.Now;
            company.ModifiedUserId = modifiedUserId;
            company.Name = name;
            company.KnownAs = knownAs;
            company.IsCustomer = isCustomer;
            company.IsSupplier = isSupplier;
            company.IsAgency = isAgency;
            company.IsCompetitor = isCompetitor;
            company.IsUmbrella = isUmbrella;
            return true;
        }

        public bool BusinessSectorUpdate(ICompany company, int modifiedUserId, BusinessSector sector)
        {
            // The sector enum is stored as its byte value.
            var result = _dao.BusinessSectorUpdate(company.Id, modifiedUserId, (byte)sector);
            if (result)
            {
                company.ModifiedDateTime = DateTime.Now;
                company.ModifiedUserId = modifiedUserId;
                company.BusinessSector = sector;
            }

            return result;
        }

        public bool UpdateIndustryAndBusinessType(ICompany company, int? industryListItemId, int? businessTypeListItemId, string industryName, string businessTypeName, int modifiedUserId)
        {
            // Industry and business type are saved in one DAO call, so both ids change together or
            // neither does.
            var result = _dao.UpdateIndustryAndBusinessType(company.Id, industryListItemId, businessTypeListItemId, modifiedUserId);
            if (result)
            {
                company.ModifiedDateTime = DateTime.Now;
                company.ModifiedUserId = modifiedUserId;
                company.BusinessTypeListItemId = businessTypeListItemId;
                company.BusinessTypeName = businessTypeName;
                company.IndustryListItemId = industryListItemId;
                company.IndustryName = industryName;
            }
            return result;
        }

        public ICompanyOrganisationChartData SelectOrganisationChartData(int companyId, bool includeGroup)
        {
            // The DAO returns separate XML blocks for companies, contacts and departments. Each is
            // mapped to its own list.
            var result = _dao.SelectOrganisationChartData(companyId, includeGroup);

            var returnValue = new CompanyOrganisationChartData
            {
                CompanyId = companyId,
                Companies = result.CompanyData.MapXmlData<ICompany>(),
                Contacts = result.ContactData.MapXmlData<ICompanyContact>(),
                Departments = result.DepartmentData.MapXmlData<ICompanyDepartment>()
            };

            // Contacts are sorted by first name with the default string comparer, which puts null
            // names first. The null-conditional operator leaves a null contact list as null
            // instead of failing.
            returnValue.Contacts = returnValue.Contacts?.OrderBy(obj => obj.FirstName).ToList();

            return returnValue;
        }

        public bool BusinessTypeUpdate(ICompany company, int? listItemId, string name, int modifiedUserId)
        {
            // Saves the list item id only. The name refreshes BusinessTypeName on the object.
            var result = _dao.BusinessTypeUpdate(company.Id, listItemId, modifiedUserId);
            if (result)
            {
                company.ModifiedDateTime = DateTime.Now;
                company.ModifiedUserId = modifiedUserId;
                company.BusinessTypeListItemId = listItemId;
                company.BusinessTypeName = name;
            }
            return result;
        }

        public bool MarketingOptionsUpdate(ICompany company, int modifiedUserId, MarketingOption emailMarketingOption, MarketingOption smsMarketingOption, MarketingOption letterMarketingOption, MarketingOption cvMarketingOption)
        {
            // All four channel options are saved in one call as byte values. Email, SMS, letter
            // and CV then change together on the object.
            var result = _dao.MarketingOptionsUpdate(company.Id, modifiedUserId, (byte)emailMarketingOption, (byte)smsMarketingOption, (byte)letterMarketingOption, (byte)cvMarketingOption);
            if (result)
            {
                company.EmailMarketingOption = emailMarketingOption;
                company.SmsMarketingOption = smsMarketingOption;
                company.LetterMarketingOption = letterMarketingOption;
                company.CvMarketingOption = cvMarketingOption;
                company.ModifiedUserId = modifiedUserId;
                company.ModifiedDateTime = DateTime.Now;
            }
            return result;
        }

        public IContactInfoData GetContactInformation(int companyId, int userId)
        {
            // Contact details for the company, as seen by userId, come straight from the DAO.
            return _dao.GetContactInformation(companyId, userId);
        }

        public int SuperInsert(ICompany company, IEnumerable<int> recordGroupIdList, IEnumerable<int> jobFunctionIdList, IEnumerable<IKeywordRecordLink> keywordRecordLinkXmlData, IEnumerable<IUserFieldValue> customFieldXmlData, IEnumerable<IAddress> addressXmlData, IEnumerable<ICommunication> communicationXmlData, IEnumerable<IRecordSource> recordSourceXmlData, IEnumerable<IRecordOwner> recordOwnerXmlData, IEnumerable<ISingleInsertDocumentObject> documentXmlData, IEnumerable<IMarketingPreference> marketingPreferencesXmlData)
        {
            // Inserts the company and all its related data in one DAO call. CreatedUserId falls
            // back to the current instance user when it is null.
            var result = _dao.SuperInsert(
                // Base object properties
                company.CreatedUserId ?? UserProxy.User.Id,
                company.CreatedDateTime,
                company.ModifiedUserId,
                company.ModifiedDateTime,
                company.Name,
                company.ParentCompanyId,
                company.StatusListItemId,
                company.AccessUserGroupId,
                company.GeneralNotes,
                company.IsAgency,
                company.NoCompanyMarketing,
                (byte)company.CvMarketingOption,
                (byte)company.SmsMarketingOption,
                (byte)company.EmailMarketingOption,
                (byte)company.LetterMarketingOption,
                company.IsUmbrella,
                company.IsSupplier,
                company.IsCustomer,
                company.RegistrationNumber,
                company.VatRegistrationNumber,
                company.IsVatRegistered,
                company.IsExclusive,
                company.CultureNotes,
                (byte)company.PoNumberOption,
                company.IsCis,
                company.UniqueTaxReference,
                company.IsCompetitor,
                ((byte?)company.CreditCheckCompliantLevel),
                // Company specific properties
                company.ReferenceMonths,
                company.ReferenceNumber,
                company.KnownAs,
                company.CompanySizeListItemId,
                ((byte?)company.BusinessType),
                ((byte?)company.BusinessSector),
                company.IndustryListItemId,
                company.BusinessTypeListItemId,
                company.MaximumNumberOfCvsToSend,
                company.ProfileHtml,
                company.Profile,
                company.CurrencyId,
                ((byte?)company.DefaultJobWorkType),
                (byte)WorkPool.None,
                (byte)VacancyPool.None,
                recordGroupIdList.ConvertIntListToCommaString(),
                jobFunctionIdList.ConvertIntListToCommaString(),
                keywordRecordLinkXmlData.ToXmlSqlParameter(),
                customFieldXmlData.ToXmlSqlParameter(),
                addressXmlData.ToXmlSqlParameter(),
                communicationXmlData.ToXmlSqlParameter(),
                recordSourceXmlData.ToXmlSqlParameter(),
                recordOwnerXmlData.ToXmlSqlParameter(),
                documentXmlData.ToXmlSqlParameter(),
                marketingPreferencesXmlData.ToXmlSqlParameter());
            // The DAO's integer result is returned unchanged. The company object is not updated by
            // this method.
            return result;
        }

        public bool UpdateRecordStatus(int id, RecordStatus status, int modifiedUserId, string auditComment)
        {
            // Works on an id alone, so no in-memory object is refreshed. The caller must reload or
            // adjust any copy it holds.
            return _dao.UpdateRecordStatus(id, (byte)status, modifiedUserId, auditComment);
        }

        public bool UpdateShortComment(ICompany item, string shortComment, ShortCommentType shortCommentType, int modifiedUserId)
        {
            // The comment type enum is passed as a byte. The text and type are both set on the
            // item only on success.
            var result = _dao.UpdateShortComment(item.Id, shortComment, (byte)shortCommentType, modifiedUserId);

            if (result)
            {
                item.ModifiedDateTime = DateTime.Now;
                item.ModifiedUserId = modifiedUserId;
                item.ShortComment = shortComment;
                item.ShortCommentType = shortCommentType;
            }

            return result;
        }

        public bool CompanyCurrencyUpdate(int id, int currencyId)
        {
            // Changes the currency by id only and leaves any loaded ICompany untouched.
            return _dao.CompanyCurrencyUpdate(id, currencyId);
        }

        protected override IBaseDataValidator<ICompany> GetDataValidator()
        {
            // A new validator bound to this manager is created on each request.
            return new CompanyValidator(this);
        }

        protected override bool PerformStatusUpdate(IBaseMainRecord record, int? statusId, int modifiedUserId, bool isAudited, string comment)
        {
            // Base status handling delegates here. Only the record's Id is used, with the status
            // id, user and audit details.
            return _dao.UpdateStatus(record.Id, statusId, modifiedUserId, isAudited, comment);
        }

        protected override bool PerformAccessGroupUpdate(IBaseMainRecord record, int? accessGroupListItemId, int modifiedUserId, bool isAudited = false, string auditComment = null)
        {
            // Used by the base access-group update and delegates by record Id in the same way as
            // the status update.
            return _dao.UpdateAccessGroup(record.Id, accessGroupListItemId, modifiedUserId, isAudited, auditComment);
        }

        public bool SelectRecordCardCounts(ICompanyRecordCard item)
        {
            // The counts are loaded once per item. Later calls return true without querying while
            // CountsLoaded is set.
            if (item.CountsLoaded) return true;

            var result = _dao.SelectRecordCardCounts(item.Id);
            // A null result returns false and leaves CountsLoaded unset, so a later call queries
            // again.
            if (result == null) return false;

            item.LiveJobCount = result.LiveJobCount;
            item.JobCount = result.JobCount;
            item.PlacementCount = result.PlacementCount;
            item.LivePlacementCount = result.LivePlacementCount;

            item.CountsLoaded = true;
            return true;
        }

        public bool UpdateCvMarketingExclusion(ICompany item, MarketingOption marketingOption, int modifiedUserId)
        {
            // Unlike MarketingOptionsUpdate, only CvMarketingOption is updated on the item.
            // ModifiedUserId and ModifiedDateTime keep their old values.
            var result = _dao.UpdateCvMarketingExclusion(item.Id, (byte)marketingOption, modifiedUserId);
            if (result)
                item.CvMarketingOption = marketingOption;
            return result;
        }

        public IEnumerable<ICompany> ApiFromCriteriaSelect(DateTime? createdFromDateTime, DateTime? createdToDateTime, DateTime? modifiedFromDateTime, DateTime? modifiedToDateTime, IEnumerable<int> createdUserIdList, IEnumerable<int> statusIdList, IEnumerable<int> parentCompanyIdList, bool? includeParentCompany, bool? isAgency, bool? isCustomer, bool? isUmbrella, bool? isSupplier, bool? isCompetitor, bool? includeArchived, int? startRow, int? endRow)
        {
            // Each id list becomes a comma-separated string. startRow and endRow are passed on for
            // the DAO to page the results.
            return RunToListAdaptor(() => _dao.ApiFromCriteriaSelect(createdFromDateTime, createdToDateTime, modifiedFromDateTime, modifiedToDateTime, createdUserIdList.ConvertIntListToCommaString(), statusIdList.ConvertIntListToCommaString(), parentCompanyIdList.ConvertIntListToCommaString(), includeParentCompany, isAgency, isCustomer, isUmbrella, isSupplier, isCompetitor, includeArchived, startRow, endRow));
        }

        protected override bool AfterInsert(ICompanyDto dto, ICompany item)
        {
            // ITaskEventService is resolved from the container on each call. If the resolution
            // gives null, the null-conditional call skips the event, and the base hook still runs.
            IoC.Resolve<ITaskEventService>()?.CreateTaskEventFromTrigger(DramevioTableId.Companies, LastCommittedId, TaskTriggerAreaAction.Insert);
            return base.AfterInsert(dto, item);
        }
        protected override bool AfterUpdate(ICompanyDto dto, ICompany item)
        {
            // LastCommittedId can be below 1 after an update. In that case the item's own id is
            // used; for example, LastCommittedId 0 with item.Id 42 raises the event for 42.
            var committedId = LastCommittedId;
            if (item != null && committedId < 1) { committedId = item.Id; }
            IoC.Resolve<ITaskEventService>()?.CreateTaskEventFromTrigger(DramevioTableId.Companies, committedId, TaskTriggerAreaAction.Update);
            return base.AfterUpdate(dto, item);
        }
        protected override bool AfterDelete(ICompany item)
        {
            // Delete uses LastCommittedId only, with no fallback to item.Id.
            IoC.Resolve<ITaskEventService>()?.CreateTaskEventFromTrigger(DramevioTableId.Companies, LastCommittedId, TaskTriggerAreaAction.Delete);
            return base.AfterDelete(item);
        }
        protected override bool AfterMarkForArchive(ICompany item)
        {
            // Archiving raises an Update trigger, not a separate archive action.
            IoC.Resolve<ITaskEventService>()?.CreateTaskEventFromTrigger(DramevioTableId.Companies, LastCommittedId, TaskTriggerAreaAction.Update);
            return base.AfterMarkForArchive(item);
        }
    }
}
