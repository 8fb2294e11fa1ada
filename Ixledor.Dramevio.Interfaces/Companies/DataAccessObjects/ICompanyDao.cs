using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Companies.DataAccessObjects
{
    public interface ICompanyDao : IBaseDataAccessObject<ICompanyDto>
    {
        ICompanySelectDto SelectFirst(int id, bool isApi = false);
        ICollection<ICompanySelectDto> SelectSubsidiaries(int companyId, bool includeGroup);
        /// <summary>
        /// idList goes to the procedure as one string rather than as a list of ints. Any splitting
        /// of the ids happens on the database side.
        /// </summary>
        ICollection<ICompanySelectDto> SelectBasic(string idList, int? companyContactId);
        /// <summary>
        /// The caller's isAssociatedUserOwner maps to IncludeAssociatedOwnerUser and
        /// isAssociatedUserCreator maps to IncludeAssociatedCreatedUser. The argument order differs
        /// from the parameter order, so check the mapping before reordering either.
        /// </summary>
        ICollection<ICompanySelectDto> SelectAdvancedFind(string searchText, bool searchContactName, bool includeArchived, int? associatedUserId, bool isAssociatedUserCreator, bool isAssociatedUserOwner);
        ICompanySelectDto SelectRecordCard(int id);
        /// <summary>
        /// Kept for existing callers. New code should use SelectPossibleDuplicate, which also
        /// matches on KnownAs.
        /// </summary>
        ICollection<ICompanySelectDto> SelectDuplicate(string companyName, string email, string telephone, string webAddress, bool checkPreviousNames = true, bool includeArchived = true, int maxRows = 50);
        /// <summary>
        /// This uses the same parameter builder as SelectPossibleDuplicate, so the count and the
        /// list always get identical cleaned inputs.
        /// </summary>
        int SelectPossibleDuplicateCount(string name, string knownAs, string telephone, string webAddress, string emailAddress);
        /// <summary>
        /// Builds its parameters the same way as SelectPossibleDuplicateCount, so the number of
        /// rows returned here lines up with that count.
        /// </summary>
        ICollection<ICompanySelectDto> SelectPossibleDuplicate(string name, string knownAs, string telephone, string webAddress, string emailAddress);
        /// <summary>
        /// This sends every role flag at once, so a caller must supply the current value of any
        /// flag it doesn't mean to change.
        /// </summary>
        bool CompanyAdditionalInfoUpdate(int id, int modifiedUserId, int? accessUserGroupId, int? referenceMonths, int? referenceNumber, int? maximumNumberOfCvsToSend, bool noCompanyMarketing, bool isExclusive, bool isCustomer, bool isUmbrella, bool isAgency, bool isSupplier, bool isCompetitor, bool isKeyAccount);
        /// <summary>
        /// parentCompanyId is nullable, so a null value can be sent for the parent. The int result
        /// is the procedure's scalar result, not a row count from ExecuteNonQuery.
        /// </summary>
        int CompanyAssignParent(int modifiedUserId, int? parentCompanyId, int childCompanyId);
        bool UpdateKnownAs(int companyId, int modifiedUserId, string knownAs);
        /// <summary>
        /// poNumberOption is a byte code whose meaning is defined by the database.
        /// </summary>
        bool UpdatePoNumberOption(int companyId, int modifiedUserId, byte poNumberOption);
        bool UpdateRegistrationNumber(int companyId, int modifiedUserId, string registrationNumber);
        /// <summary>
        /// currencyId selects the currency the statistics are returned in.
        /// </summary>
        ICompanyRecordStatistics SelectStatistics(int companyId, int currencyId);
        /// <summary>
        /// modifiedUserId is nullable here, unlike most single-field updates, so a null value can
        /// be sent for ModifiedUserId.
        /// </summary>
        bool UpdateProfile(int id, string profileHtml, string profile, int? modifiedUserId = null, bool isAudited = false, string auditComment = null);
        bool UpdateSize(int companyId, int? sizeListItemId, int modifiedUserId, bool isAudited, string auditComment);
        bool UpdateIndustry(int companyId, int? industryListItemId, int modifiedUserId);
        /// <summary>
        /// Marked obsolete. It overwrites many detail fields in one call, so callers must supply
        /// the current value of every argument.
        /// </summary>
        bool DetailUpdate(int id, int modifiedUserId, string knownAs, string generalNotes, bool isAgency, bool noCompanyMarketing, bool isUmbrella, bool isSupplier, bool isCustomer, string registrationNumber, bool isVatRegistered, string vatRegistrationNumber, bool isExclusive, string cultureNotes, byte? creditCheckCompliantLevel, byte poNumberOption, bool isCis, string uniqueTaxReference, bool isCompetitor, int? referenceMonths, int? referenceNumber);
        /// <summary>
        /// ModifiedUserId is nullable, and isAudited and auditComment default to an unaudited
        /// change.
        /// </summary>
        bool OptionsUpdate(int id, int? modifiedUserId, string registrationNumber, bool isVatRegistered, string vatRegistrationNumber, byte poNumberOption, bool isCis, string uniqueTaxReference, int? referenceMonths, int? referenceNumber, bool isExclusive, int? maximumNumberOfCvsToSend, byte? creditCheckCompliantLevel, bool isAudited = false, string auditComment = null);
        /// <summary>
        /// The role flags go along with the name, so renaming a company also rewrites its roles
        /// with whatever values are passed.
        /// </summary>
        bool NameDetailsUpdate(int companyId, int modifiedUserId, string name, string knownAs, bool isCustomer, bool isSupplier, bool isAgency, bool isCompetitor, bool isUmbrella);
        bool BusinessSectorUpdate(int companyId, int modifiedUserId, byte sector);
        bool UpdateIndustryAndBusinessType(int id, int? industryListItemId, int? businessTypeListItemId, int modifiedUserId);
        ICompanyOrganisationChartDataSelectDto SelectOrganisationChartData(int companyId, bool includeGroup);
        bool BusinessTypeUpdate(int companyId, int? listItemId, int modifiedUserId);
        /// <summary>
        /// The four channel options are byte codes sent together, so one channel can't be changed
        /// alone through this call.
        /// </summary>
        bool MarketingOptionsUpdate(int companyId, int modifiedUserId, byte emailMarketingOption, byte smsMarketingOption, byte letterMarketingOption, byte cvMarketingOption);
        /// <summary>
        /// userId comes from the caller rather than from the static proxy, so this call doesn't
        /// need a signed-in user.
        /// </summary>
        IContactInfoData GetContactInformation(int companyId, int userId);
        /// <summary>
        /// Single-call insert with related data. The id lists go as delimited strings and the child
        /// records as XML text. The int returned is the scalar from the procedure.
        /// </summary>
        int SuperInsert(int createdUserId, DateTime? createdDateTime, int? modifiedUserId, DateTime? modifiedDateTime, string name, int? parentCompanyId, int? statusListItemId, int? accessUserGroupId, string generalNotes, bool isAgency, bool noCompanyMarketing, byte cvMarketingOption, byte smsMarketingOption, byte emailMarketingOption, byte letterMarketingOption, bool isUmbrella, bool isSupplier, bool isCustomer, string registrationNumber, string vatRegistrationNumber, bool isVatRegistered, bool isExclusive, string cultureNotes, byte poNumberOption, bool isCis, string uniqueTaxReference, bool isCompetitor, byte? creditCheckCompliantLevel, int? referenceMonths, int? referenceNumber, string knownAs, int? companySizeListItemId, byte? businessType, byte? businessSector, int? industryListItemId, int? businessTypeListItemId, int? maximumNumberOfCvsToSend, string profileHtml, string profile, int? currencyId, byte? defaultJobWorkType, byte documentEncryptionVersion, byte documentCompressionVersion, string recordGroupIdList, string jobFunctionIdList, string keywordRecordLinkXmlData, string customFieldXmlData, string addressXmlData, string communicationXmlData, string recordSourceXmlData, string recordOwnerXmlData, string documentXmlData, string marketingPreferenceXmlData);
        /// <summary>
        /// status is a byte record-status code. auditComment is sent with it, but no isAudited flag
        /// is.
        /// </summary>
        bool UpdateRecordStatus(int id, byte status, int modifiedUserId, string auditComment);
        /// <summary>
        /// The value named contactId is sent as the company's Id parameter.
        /// </summary>
        bool UpdateShortComment(int contactId, string shortComment, byte shortCommentType, int modifiedUserId);
        /// <summary>
        /// No modifying user is sent, so this change carries no editor Id.
        /// </summary>
        bool CompanyCurrencyUpdate(int id, int currencyId);
        bool UpdateStatus(int companyId, int? statusListItemId, int modifiedUserId, bool isAudited, string auditComment);
        bool UpdateAccessGroup(int companyId, int? accessGroupListItemId, int modifiedUserId, bool isAudited, string auditComment);
        /// <summary>
        /// Returns a single row of counts in a select DTO, keyed as Id rather than CompanyId.
        /// </summary>
        ICompanySelectDto SelectRecordCardCounts(int companyId);
        /// <summary>
        /// Changes only the CV channel, unlike MarketingOptionsUpdate, which sets all four channels
        /// together.
        /// </summary>
        bool UpdateCvMarketingExclusion(int companyId, byte marketingOption, int modifiedUserId);
        /// <summary>
        /// API feed. With the defaults, only agencies are returned and archived records are left
        /// out. Every filter is nullable, so a caller can pass null instead of these defaults.
        /// </summary>
        ICollection<ICompanySelectDto> ApiFromCriteriaSelect(DateTime? createdFromDateTime = null, DateTime? createdToDateTime = null, DateTime? modifiedFromDateTime = null, DateTime? modifiedToDateTime = null, string createdUserIdList = null, string statusIdList = null, string parentCompanyIdList = null, bool? includeParentCompany = true, bool? isAgency = true, bool? isCustomer = false, bool? isUmbrella = false, bool? isSupplier = false, bool? isCompetitor = false, bool? includeArchived = false, int? startRow = null, int? endRow = null);

        /// <summary>
        /// The five "Only" flags and ownerUserId are all sent together. auditSinceDateTime is
        /// nullable, so callers that don't pass it send no date.
        /// </summary>
        ICollection<ICompanySelectDto> Select(string name, bool agencyOnly, bool supplierOnly, bool umbrellaOnly, bool customerOnly, bool competitorOnly, int? ownerUserId, DateTime? auditSinceDateTime = null);
    }
}
