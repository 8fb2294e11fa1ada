/*
 * Maps company operations onto named stored procedures. Each public method builds its own list of
 * named DataParameter values and passes it to one of four base-class executors. Execute returns a
 * collection of select DTOs, ExecuteFirst returns one DTO, ExecuteNonQuery returns a bool for
 * updates and deletes, and ExecuteScalar<int> returns counts and new keys. The acting user comes
 * from one of three places, depending on the method: the static StaticUserProxy, CurrentUserId set
 * through the constructor, or an argument from the caller. Insert writes the new key onto the dto,
 * and Update and Delete key on that same dto.Id, so a new dto has to be inserted before it can be
 * updated or deleted through this class.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using System;
using System.Collections.Generic;
using System.Data;

namespace Ixledor.Dramevio.DataAccessObjects
{
    /// <summary>
    /// Data access for company records. Every call goes to a named stored procedure, and parameter
    /// names must match that procedure's parameter names exactly.
    /// </summary>
    public class CompanyDao : BaseDataAccessObject<ICompanyDto, CompanyDto>, ICompanyDao
    {
        /// <summary>
        /// userId is optional and goes to the base class. Delete reads it back as CurrentUserId,
        /// while most selects read the static user proxy instead.
        /// </summary>
        public CompanyDao(IDataProxy dataProxy, int? userId = null) : base(dataProxy, userId)
        {
        }

        /// <summary>
        /// Loads one company through ip_CompanySingleRecordSelect. The isApi flag only changes how
        /// many parameters are sent. For example, SelectFirst(42) sends Id=42 plus the signed-in
        /// user's Id, while SelectFirst(42, true) sends only Id=42 and never touches
        /// StaticUserProxy.
        /// </summary>
        public ICompanySelectDto SelectFirst(int id, bool isApi = false)
        {
            // The list starts with only Id so that the step below can append UserId when needed.
            // It is declared as IList but built as a List, so Add works on it.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", id)
            };

            // API callers send no UserId, so the procedure gets one parameter fewer. The non-API
            // path reads StaticUserProxy, so it needs a signed-in user.
            if (!isApi)
                parameters.Add(new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id));
            

            // ExecuteFirst returns a single row, so the caller gets one company DTO rather than a
            // collection.
            return ExecuteFirst<ICompanySelectDto, CompanySelectDto>("ip_CompanySingleRecordSelect",
                    parameters);
        }

        /// <summary>
        /// The five "Only" flags and ownerUserId are all sent together. auditSinceDateTime is
        /// nullable, so callers that don't pass it send no date.
        /// </summary>
        public ICollection<ICompanySelectDto> Select(string name, bool agencyOnly, bool supplierOnly, bool umbrellaOnly, bool customerOnly, bool competitorOnly, int? ownerUserId, DateTime? auditSinceDateTime = null)
        {
            // The nine entries are named to match ip_CompanySelect. The name text goes through
            // exactly as given, with none of the SearchHelper cleaning that the duplicate searches
            // apply. ownerUserId and auditSinceDateTime may be null, and the five bools are always
            // sent as true or false.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Name", name),
                new DataParameter("AgencyOnly", agencyOnly),
                new DataParameter("SupplierOnly", supplierOnly),
                new DataParameter("UmbrellaOnly", umbrellaOnly),
                new DataParameter("CustomerOnly", customerOnly),
                new DataParameter("CompetitorOnly", competitorOnly),
                new DataParameter("OwnerUserId", ownerUserId),
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id),
                new DataParameter("AuditSinceDateTime", auditSinceDateTime)
            };

            // The current user's Id is always sent here, so this search needs a signed-in user
            // behind StaticUserProxy.
            return Execute<ICompanySelectDto, CompanySelectDto>("ip_CompanySelect", parameters);

        }

        /// <summary>
        /// Reads chart data for one company as a single DTO. It sends no UserId, so unlike most
        /// selects here it doesn't depend on StaticUserProxy.
        /// </summary>
        public ICompanyOrganisationChartDataSelectDto SelectOrganisationChartData(int companyId,
            bool includeGroup)
        {
            // CompanyId and IncludeGroup are forwarded unchanged. SelectSubsidiaries uses the same
            // pair, so a change to how either is named should be checked in both places.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("CompanyId", companyId),
                new DataParameter("IncludeGroup", includeGroup)
            };

            // The base class builds a CompanyOrganisationChartDataSelectDto and hands it back
            // typed as its interface. This class does no further mapping.
            return ExecuteFirst<ICompanyOrganisationChartDataSelectDto, CompanyOrganisationChartDataSelectDto>("ip_CompanyOrganisationDataSelect", parameters);
        }

        /// <summary>
        /// idList goes to the procedure as one string rather than as a list of ints. Any splitting
        /// of the ids happens on the database side.
        /// </summary>
        public ICollection<ICompanySelectDto> SelectBasic(string idList, int? companyContactId)
        {
            // Three values are sent: the id string untouched, an optional contact Id that may be
            // null, and the signed-in user's Id. No parsing or validation of idList happens before
            // the call.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("IdList", idList),
                new DataParameter("CompanyContactId", companyContactId),
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id)
            };

            // The rows come back as CompanySelectDto objects exposed through ICompanySelectDto.
            // This is the same row type used by SelectFirst, Select and the other company
            // searches.
            return Execute<ICompanySelectDto, CompanySelectDto>("ip_CompanyBasicSelect",
                parameters);
        }

        /// <summary>
        /// The caller's isAssociatedUserOwner maps to IncludeAssociatedOwnerUser and
        /// isAssociatedUserCreator maps to IncludeAssociatedCreatedUser. The argument order differs
        /// from the parameter order, so check the mapping before reordering either.
        /// </summary>
        public ICollection<ICompanySelectDto> SelectAdvancedFind(string searchText, bool searchContactName, bool includeArchived, int? associatedUserId, bool isAssociatedUserCreator, bool isAssociatedUserOwner)
        {
            // Seven entries are sent. associatedUserId may be null, and the two Include flags sit
            // side by side with owner before creator. That is the reverse of the order in the
            // method's signature.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("SearchText", searchText),
                new DataParameter("SearchContactName", searchContactName),
                new DataParameter("IncludeArchived", includeArchived),
                new DataParameter("AssociatedUserId", associatedUserId),
                new DataParameter("IncludeAssociatedOwnerUser", isAssociatedUserOwner),
                new DataParameter("IncludeAssociatedCreatedUser", isAssociatedUserCreator),
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id)
            };

            // The result is a collection, so a search with no matches gives whatever collection
            // the base Execute returns for zero rows.
            return Execute<ICompanySelectDto, CompanySelectDto>("ip_CompanyAdvancedFindSelect", parameters);
        }

        /// <summary>
        /// Lists companies linked below the given one. It takes the same CompanyId and IncludeGroup
        /// pair as the chart query and sends no user Id, but it returns many rows rather than one
        /// DTO.
        /// </summary>
        public ICollection<ICompanySelectDto> SelectSubsidiaries(int companyId, bool includeGroup)
        {
            // The entries match those of SelectOrganisationChartData exactly. Only the procedure
            // and the result shape differ.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("CompanyId", companyId),
                new DataParameter("IncludeGroup", includeGroup)
            };

            // Each subsidiary row is read into the shared CompanySelectDto type.
            return Execute<ICompanySelectDto, CompanySelectDto>("ip_CompanySubsidiariesSelect", parameters);
        }

        /// <summary>
        /// Loads the record card view of one company. The key is sent as CompanyId here, while
        /// SelectFirst and SelectRecordCardCounts send the same kind of value as Id. Copying a
        /// parameter list between these methods therefore needs the name adjusted.
        /// </summary>
        public ICompanySelectDto SelectRecordCard(int id)
        {
            // This is the only parameter, and no user Id is attached.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("CompanyId", id)
            };

            // One DTO comes back from ip_CompanyRecordCardSelect through ExecuteFirst.
            return ExecuteFirst<ICompanySelectDto, CompanySelectDto>("ip_CompanyRecordCardSelect", parameters);
        }

        /// <summary>
        /// Kept for existing callers. New code should use SelectPossibleDuplicate, which also
        /// matches on KnownAs.
        /// </summary>
        [Obsolete("Use SelectPossibleDuplicate() instead")]
        public ICollection<ICompanySelectDto> SelectDuplicate(string companyName, string email, string telephone, string webAddress, bool checkPreviousNames = true, bool includeArchived = true, int maxRows = 50)
        {
            // Telephone and email are cleaned with the extra flag set to true, and the web address
            // has its own cleaner. Matching happens on the normalised text, not on what the user
            // typed.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("CompanyName", companyName),
                new DataParameter("CheckPreviousNames", checkPreviousNames),
                new DataParameter("IncludeArchived", includeArchived),
                new DataParameter("Telephone", SearchHelper.GetCleanSearchPhoneNumberText(telephone, true)),
                new DataParameter("Email", SearchHelper.GetCleanSearchEmailText(email, true)),
                new DataParameter("WebAddress", SearchHelper.GetCleanSearchWebAddressText(webAddress)),
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id),
                new DataParameter("MaxRows", maxRows)
            };

            // With the defaults, a call passing only the four text values sends
            // CheckPreviousNames=true, IncludeArchived=true and MaxRows=50, alongside the
            // signed-in user's Id.
            return Execute<ICompanySelectDto, CompanySelectDto>("ip_CompanyDuplicateSelect", parameters);
        }

        /// <summary>
        /// This sends every role flag at once, so a caller must supply the current value of any
        /// flag it doesn't mean to change.
        /// </summary>
        public bool CompanyAdditionalInfoUpdate(int id, int modifiedUserId, int? accessUserGroupId, int? referenceMonths, int? referenceNumber, int? maximumNumberOfCvsToSend, bool noCompanyMarketing, bool isExclusive, bool isCustomer, bool isUmbrella, bool isAgency, bool isSupplier, bool isCompetitor, bool isKeyAccount)
        {
            // Fourteen entries are sent. The four nullable ints may go over as null, but every
            // bool is always sent as an explicit true or false. The signature offers no way to say
            // "leave this flag as it is".
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", id),
                new DataParameter("ModifiedUserId", modifiedUserId),
                new DataParameter("AccessUserGroupId", accessUserGroupId),
                new DataParameter("ReferenceMonths", referenceMonths),
                new DataParameter("ReferenceNumber", referenceNumber),
                new DataParameter("MaximumNumberOfCvsToSend", maximumNumberOfCvsToSend),
                new DataParameter("NoCompanyMarketing", noCompanyMarketing),
                new DataParameter("IsExclusive", isExclusive),
                new DataParameter("IsCustomer", isCustomer),
                new DataParameter("IsUmbrella", isUmbrella),
                new DataParameter("IsAgency", isAgency),
                new DataParameter("IsSupplier", isSupplier),
                new DataParameter("IsCompetitor", isCompetitor),
                new DataParameter("IsKeyAccount", isKeyAccount)
            };

            // The bool from ExecuteNonQuery is returned directly. This method adds no check of its
            // own.
            return ExecuteNonQuery("ip_CompanyAdditionalInfoUpdate", parameters);
        }

        /// <summary>
        /// This uses the same parameter builder as SelectPossibleDuplicate, so the count and the
        /// list always get identical cleaned inputs.
        /// </summary>
        public int SelectPossibleDuplicateCount(string name, string knownAs, string telephone, string webAddress, string emailAddress)
        {
            // ExecuteScalar<int> reads the first column of the first row as the count.
            return ExecuteScalar<int>(
                "ip_CompanyDuplicateRecordCountSelect",
                GetDuplicateSelectParameters(name, knownAs, telephone, webAddress, emailAddress));
        }

        /// <summary>
        /// Builds its parameters the same way as SelectPossibleDuplicateCount, so the number of
        /// rows returned here lines up with that count.
        /// </summary>
        public ICollection<ICompanySelectDto> SelectPossibleDuplicate(string name, string knownAs, string telephone, string webAddress, string emailAddress)
        {
            // The list comes from GetDuplicateSelectParameters, which reads StaticUserProxy, so
            // this call needs a signed-in user just as the count does. It targets
            // ip_CompanyPossibleDuplicateSelect rather than the count procedure.
            return Execute<ICompanySelectDto, CompanySelectDto>(
                "ip_CompanyPossibleDuplicateSelect",
                GetDuplicateSelectParameters(name, knownAs, telephone, webAddress, emailAddress));
        }

        /// <summary>
        /// currencyId selects the currency the statistics are returned in.
        /// </summary>
        public ICompanyRecordStatistics SelectStatistics(int companyId, int currencyId)
        {
            // Both ids are required ints, and no user Id is sent, so the statistics aren't scoped
            // through StaticUserProxy.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("CompanyId", companyId),
                new DataParameter("CurrencyId", currencyId)
            };

            // The result type is CompanyRecordStatistics, which is separate from the
            // ICompanySelectDto rows that the other selects return.
            return ExecuteFirst<ICompanyRecordStatistics, CompanyRecordStatistics>("ip_CompanyRecordStatisticsSelect", parameters);
        }

        /// <summary>
        /// parentCompanyId is nullable, so a null value can be sent for the parent. The int result
        /// is the procedure's scalar result, not a row count from ExecuteNonQuery.
        /// </summary>
        public int CompanyAssignParent(int modifiedUserId, int? parentCompanyId, int childCompanyId)
        {
            // The child is always a concrete id, but the parent may be null. For example,
            // CompanyAssignParent(5, null, 12) sends ModifiedUserId=5, ParentCompanyId as null and
            // ChildCompanyId=12.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("ModifiedUserId", modifiedUserId),
                new DataParameter("ParentCompanyId", parentCompanyId),
                new DataParameter("ChildCompanyId", childCompanyId)
            };

            // The scalar is handed back without interpretation, so any meaning of particular
            // values rests with the procedure and the caller.
            return ExecuteScalar<int>("ip_CompanyAssignParent", parameters);
        }

        /// <summary>
        /// Updates one field directly by id. No ICompanyDto is involved, so any company dto the
        /// caller already holds keeps its old KnownAs until it is reloaded.
        /// </summary>
        public bool UpdateKnownAs(int companyId, int modifiedUserId, string knownAs)
        {
            // The company is keyed as Id here. knownAs is sent raw, with none of the cleaning that
            // the duplicate checks apply when they match on KnownAs.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", companyId),
                new DataParameter("ModifiedUserId", modifiedUserId),
                new DataParameter("KnownAs", knownAs)
            };

            // The bool from ExecuteNonQuery is passed straight back to the caller.
            return ExecuteNonQuery("ip_CompanyKnownAsUpdate", parameters);
        }

        /// <summary>
        /// poNumberOption is a byte code whose meaning is defined by the database.
        /// </summary>
        public bool UpdatePoNumberOption(int companyId, int modifiedUserId, byte poNumberOption)
        {
            // The company is keyed as Id, and the byte goes through unchanged. Insert, Update,
            // DetailUpdate and OptionsUpdate send the same PoNumberOption name.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", companyId),
                new DataParameter("ModifiedUserId", modifiedUserId),
                new DataParameter("PoNumberOption", poNumberOption)
            };

            // The call returns ExecuteNonQuery's bool unchanged.
            return ExecuteNonQuery("ip_CompanyPoNumberOptionUpdate", parameters);
        }

        /// <summary>
        /// Sets only the registration number. OptionsUpdate, DetailUpdate, Insert and Update also
        /// send RegistrationNumber, together with many other fields.
        /// </summary>
        public bool UpdateRegistrationNumber(int companyId, int modifiedUserId, string registrationNumber)
        {
            // The key is named Id. registrationNumber goes through as given, with no trimming or
            // formatting here.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", companyId),
                new DataParameter("ModifiedUserId", modifiedUserId),
                new DataParameter("RegistrationNumber", registrationNumber)
            };

            // The bool result comes from ExecuteNonQuery with no extra handling.
            return ExecuteNonQuery("ip_CompanyRegistrationNumberUpdate", parameters);
        }

        /// <summary>
        /// The argument called sector is sent as BusinessSector, the same name Insert, Update and
        /// SuperInsert use for that value.
        /// </summary>
        public bool BusinessSectorUpdate(int companyId, int modifiedUserId, byte sector)
        {
            // Unlike the neighbouring single-field updates, this one keys the company as CompanyId
            // rather than Id.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("CompanyId", companyId),
                new DataParameter("ModifiedUserId", modifiedUserId),
                new DataParameter("BusinessSector", sector)
            };

            // The call returns ExecuteNonQuery's bool as is.
            return ExecuteNonQuery("ip_CompanyBusinessSectorUpdate", parameters);
        }

        /// <summary>
        /// Sets industry and business type in one call, whereas UpdateIndustry and
        /// BusinessTypeUpdate each set one of them. The modifying user comes last in the signature
        /// here, unlike most updates.
        /// </summary>
        public bool UpdateIndustryAndBusinessType(int id, int? industryListItemId, int? businessTypeListItemId, int modifiedUserId)
        {
            // Both list item ids are nullable, so either or both can be sent as null in the same
            // call.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("CompanyId", id),
                new DataParameter("IndustryListItemId", industryListItemId),
                new DataParameter("BusinessTypeListItemId", businessTypeListItemId),
                new DataParameter("ModifiedUserId", modifiedUserId)
            };

            // The single bool returned covers the whole two-field update.
            return ExecuteNonQuery("ip_CompanyIndustryAndBusinessTypeUpdate", parameters);
        }

        /// <summary>
        /// isAudited and auditComment are passed straight through. The same pair appears on the
        /// status, size and access group updates.
        /// </summary>
        public bool UpdateType(int companyId, int? typeListItemId, int modifiedUserId, bool isAudited, string auditComment)
        {
            // The company is keyed as Id. The audit flag is sent under the exact name isAudited,
            // the same spelling used by UpdateStatus, UpdateSize, UpdateAccessGroup and
            // OptionsUpdate.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", companyId),
                new DataParameter("TypeListItemId", typeListItemId),
                new DataParameter("ModifiedUserId", modifiedUserId),
                new DataParameter("isAudited", isAudited),
                new DataParameter("AuditComment", auditComment)
            };

            // The bool from ExecuteNonQuery is returned directly.
            return ExecuteNonQuery("ip_CompanyTypeUpdate", parameters);
        }

        /// <summary>
        /// Same shape as UpdateType: a nullable list item id, the modifying user and the audit
        /// pair. Only the list item name and the procedure differ.
        /// </summary>
        public bool UpdateStatus(int companyId, int? statusListItemId, int modifiedUserId, bool isAudited, string auditComment)
        {
            // statusListItemId may be null. StatusListItemId is the same name that Insert, Update
            // and SuperInsert send.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", companyId),
                new DataParameter("StatusListItemId", statusListItemId),
                new DataParameter("ModifiedUserId", modifiedUserId),
                new DataParameter("isAudited", isAudited),
                new DataParameter("AuditComment", auditComment)
            };

            // The call returns ExecuteNonQuery's bool unchanged.
            return ExecuteNonQuery("ip_CompanyStatusUpdate", parameters);
        }

        /// <summary>
        /// Sets only the industry list item. It sends no audit pair, unlike UpdateType and
        /// UpdateStatus.
        /// </summary>
        public bool UpdateIndustry(int companyId, int? industryListItemId, int modifiedUserId)
        {
            // The key is named CompanyId, and industryListItemId may be null.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("CompanyId", companyId),
                new DataParameter("IndustryListItemId", industryListItemId),
                new DataParameter("ModifiedUserId", modifiedUserId)
            };

            // The bool result is passed straight back.
            return ExecuteNonQuery("ip_CompanyIndustryUpdate", parameters);
        }

        /// <summary>
        /// The argument sizeListItemId is sent as CompanySizeListItemId, the name Insert and Update
        /// use for the same field.
        /// </summary>
        public bool UpdateSize(int companyId, int? sizeListItemId, int modifiedUserId, bool isAudited, string auditComment)
        {
            // The key is Id, and the audit pair follows the same isAudited and AuditComment naming
            // as the type and status updates.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", companyId),
                new DataParameter("CompanySizeListItemId", sizeListItemId),
                new DataParameter("ModifiedUserId", modifiedUserId),
                new DataParameter("isAudited", isAudited),
                new DataParameter("AuditComment", auditComment)
            };

            // The call returns ExecuteNonQuery's bool unchanged.
            return ExecuteNonQuery("ip_CompanySizeUpdate", parameters);
        }

        /// <summary>
        /// The argument named listItemId is sent as BusinessTypeListItemId. That is separate from
        /// the byte BusinessType that Insert and Update also send.
        /// </summary>
        public bool BusinessTypeUpdate(int companyId, int? listItemId, int modifiedUserId)
        {
            // The key is named CompanyId, and the list item may be null.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("CompanyId", companyId),
                new DataParameter("BusinessTypeListItemId", listItemId),
                new DataParameter("ModifiedUserId", modifiedUserId)
            };

            // The bool from ExecuteNonQuery is returned directly.
            return ExecuteNonQuery("ip_CompanyBusinessTypeUpdate", parameters);
        }

        /// <summary>
        /// The argument accessGroupListItemId goes out as AccessUserGroupId, the name
        /// CompanyAdditionalInfoUpdate, Insert and Update use for the same column.
        /// </summary>
        public bool UpdateAccessGroup(int companyId, int? accessGroupListItemId, int modifiedUserId, bool isAudited,
            string auditComment)
        {
            // The access group may be null, and the audit pair is sent just as in the other
            // audited updates.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", companyId),
                new DataParameter("AccessUserGroupId", accessGroupListItemId),
                new DataParameter("ModifiedUserId", modifiedUserId),
                new DataParameter("isAudited", isAudited),
                new DataParameter("AuditComment", auditComment)
            };

            // The call returns ExecuteNonQuery's bool unchanged.
            return ExecuteNonQuery("ip_CompanyAccessGroupUpdate", parameters);
        }

        /// <summary>
        /// modifiedUserId is nullable here, unlike most single-field updates, so a null value can
        /// be sent for ModifiedUserId.
        /// </summary>
        public bool UpdateProfile(int id, string profileHtml, string profile,
            int? modifiedUserId = null, bool isAudited = false, string auditComment = null)
        {
            // Four entries are sent: the key, both forms of the profile text, and the modifying
            // user, which may be null.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", id),
                new DataParameter("ProfileHtml", profileHtml),
                new DataParameter("Profile", profile),
                new DataParameter("ModifiedUserId", modifiedUserId)
            };

            // ProfileHtml and Profile are written in one call, so they can't be updated separately
            // through this method.
            return ExecuteNonQuery("ip_CompanyProfileUpdate", parameters);
        }

        /// <summary>
        /// Marked obsolete. It overwrites many detail fields in one call, so callers must supply
        /// the current value of every argument.
        /// </summary>
        [Obsolete("Never user this option")]
        public bool DetailUpdate(int id, int modifiedUserId, string knownAs, string generalNotes,
            bool isAgency, bool noCompanyMarketing, bool isUmbrella, bool isSupplier, bool isCustomer,
            string registrationNumber, bool isVatRegistered, string vatRegistrationNumber, bool isExclusive,
            string cultureNotes, byte? creditCheckCompliantLevel, byte poNumberOption, bool isCis,
            string uniqueTaxReference, bool isCompetitor, int? referenceMonths, int? referenceNumber)
        {
            // Twenty-one entries are sent, one for each argument. KnownAs comes last in the list
            // although it is third in the signature. creditCheckCompliantLevel, referenceMonths
            // and referenceNumber may be null, while every bool and poNumberOption always carry a
            // value.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", id),
                new DataParameter("ModifiedUserId", modifiedUserId),
                new DataParameter("GeneralNotes", generalNotes),
                new DataParameter("IsAgency", isAgency),
                new DataParameter("NoCompanyMarketing", noCompanyMarketing),
                new DataParameter("IsUmbrella", isUmbrella),
                new DataParameter("IsSupplier", isSupplier),
                new DataParameter("IsCustomer", isCustomer),
                new DataParameter("RegistrationNumber", registrationNumber),
                new DataParameter("VatRegistrationNumber", vatRegistrationNumber),
                new DataParameter("IsVatRegistered", isVatRegistered),
                new DataParameter("IsExclusive", isExclusive),
                new DataParameter("CultureNotes", cultureNotes),
                new DataParameter("PoNumberOption", poNumberOption),
                new DataParameter("IsCis", isCis),
                new DataParameter("UniqueTaxReference", uniqueTaxReference),
                new DataParameter("IsCompetitor", isCompetitor),
                new DataParameter("CreditCheckCompliantLevel", creditCheckCompliantLevel),
                new DataParameter("ReferenceMonths", referenceMonths),
                new DataParameter("ReferenceNumber", referenceNumber),
                new DataParameter("KnownAs", knownAs)
            };

            // The call returns ExecuteNonQuery's bool as is.
            return ExecuteNonQuery("ip_CompanyDetailUpdate", parameters);
        }

        /// <summary>
        /// ModifiedUserId is nullable, and isAudited and auditComment default to an unaudited
        /// change.
        /// </summary>
        public bool OptionsUpdate(int id, int? modifiedUserId, string registrationNumber, bool isVatRegistered,
            string vatRegistrationNumber, byte poNumberOption, bool isCis, string uniqueTaxReference, int? referenceMonths,
            int? referenceNumber, bool isExclusive, int? maximumNumberOfCvsToSend, byte? creditCheckCompliantLevel, bool isAudited = false, string auditComment = null)
        {
            // Fifteen entries are sent. This call shares the registration, VAT, PO, CIS, tax
            // reference, reference, exclusive and credit level fields with DetailUpdate, adds
            // MaximumNumberOfCvsToSend and the audit pair, and leaves out the name, notes and role
            // flags.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", id),
                new DataParameter("ModifiedUserId", modifiedUserId),
                new DataParameter("RegistrationNumber", registrationNumber),
                new DataParameter("IsVatRegistered", isVatRegistered),
                new DataParameter("VatRegistrationNumber", vatRegistrationNumber),
                new DataParameter("PoNumberOption", poNumberOption),
                new DataParameter("IsCis", isCis),
                new DataParameter("UniqueTaxReference", uniqueTaxReference),
                new DataParameter("ReferenceMonths", referenceMonths),
                new DataParameter("ReferenceNumber", referenceNumber),
                new DataParameter("IsExclusive", isExclusive),
                new DataParameter("MaximumNumberOfCvsToSend", maximumNumberOfCvsToSend),
                new DataParameter("CreditCheckCompliantLevel", creditCheckCompliantLevel),
                new DataParameter("isAudited", isAudited),
                new DataParameter("AuditComment", auditComment)
            };

            // The single bool covers every option written by ip_CompanyOptionsUpdate.
            return ExecuteNonQuery("ip_CompanyOptionsUpdate", parameters);
        }

        /// <summary>
        /// The role flags go along with the name, so renaming a company also rewrites its roles
        /// with whatever values are passed.
        /// </summary>
        public bool NameDetailsUpdate(int companyId, int modifiedUserId, string name, string knownAs, bool isCustomer, bool isSupplier, bool isAgency, bool isCompetitor, bool isUmbrella)
        {
            // Nine entries are sent. CompanyAdditionalInfoUpdate sends the same five role flags
            // plus IsExclusive and IsKeyAccount, so callers using both should pass matching values
            // to avoid one overwriting the other.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", companyId),
                new DataParameter("ModifiedUserId", modifiedUserId),
                new DataParameter("Name", name),
                new DataParameter("KnownAs", knownAs),
                new DataParameter("IsCustomer", isCustomer),
                new DataParameter("IsSupplier", isSupplier),
                new DataParameter("IsAgency", isAgency),
                new DataParameter("IsCompetitor", isCompetitor),
                new DataParameter("IsUmbrella", isUmbrella)
            };

            // Although the procedure is ip_CompanyNameUpdate, the flags above are sent with it
            // every time.
            return ExecuteNonQuery("ip_CompanyNameUpdate", parameters);
        }

        /// <summary>
        /// The four channel options are byte codes sent together, so one channel can't be changed
        /// alone through this call.
        /// </summary>
        public bool MarketingOptionsUpdate(int companyId, int modifiedUserId, byte emailMarketingOption, byte smsMarketingOption, byte letterMarketingOption, byte cvMarketingOption)
        {
            // The four byte options use the same names as Insert, Update and SuperInsert.
            // UpdateCvMarketingExclusion writes only CvMarketingOption.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", companyId),
                new DataParameter("ModifiedUserId", modifiedUserId),
                new DataParameter("EmailMarketingOption", emailMarketingOption),
                new DataParameter("SmsMarketingOption", smsMarketingOption),
                new DataParameter("LetterMarketingOption", letterMarketingOption),
                new DataParameter("CvMarketingOption", cvMarketingOption)
            };

            // The procedure is ip_CompanyMarketingPreferencesUpdate, and the method name doesn't
            // match it, so search by procedure name when tracing this call.
            return ExecuteNonQuery("ip_CompanyMarketingPreferencesUpdate", parameters);
        }

        /// <summary>
        /// userId comes from the caller rather than from the static proxy, so this call doesn't
        /// need a signed-in user.
        /// </summary>
        public IContactInfoData GetContactInformation(int companyId, int userId)
        {
            // Both ids are required ints. The caller's userId is sent as UserId, where other
            // methods read that value from StaticUserProxy.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("CompanyId", companyId),
                new DataParameter("UserId", userId)
            };

            // The result type is ContactInfoData behind IContactInfoData, not a company select
            // DTO.
            return ExecuteFirst<IContactInfoData, ContactInfoData>("ip_CompanyContactInformationSelect", parameters);
        }

        /// <summary>
        /// Single-call insert with related data. The id lists go as delimited strings and the child
        /// records as XML text. The int returned is the scalar from the procedure.
        /// </summary>
        public int SuperInsert(int createdUserId, DateTime? createdDateTime, int? modifiedUserId, DateTime? modifiedDateTime, string name, int? parentCompanyId, int? statusListItemId, int? accessUserGroupId, string generalNotes, bool isAgency, bool noCompanyMarketing, byte cvMarketingOption, byte smsMarketingOption, byte emailMarketingOption, byte letterMarketingOption, bool isUmbrella, bool isSupplier, bool isCustomer, string registrationNumber, string vatRegistrationNumber, bool isVatRegistered, bool isExclusive, string cultureNotes, byte poNumberOption, bool isCis, string uniqueTaxReference, bool isCompetitor, byte? creditCheckCompliantLevel, int? referenceMonths, int? referenceNumber, string knownAs, int? companySizeListItemId, byte? businessType, byte? businessSector, int? industryListItemId, int? businessTypeListItemId, int? maximumNumberOfCvsToSend, string profileHtml, string profile, int? currencyId, byte? defaultJobWorkType, byte documentEncryptionVersion, byte documentCompressionVersion, string recordGroupIdList, string jobFunctionIdList, string keywordRecordLinkXmlData, string customFieldXmlData, string addressXmlData, string communicationXmlData, string recordSourceXmlData, string recordOwnerXmlData, string documentXmlData, string marketingPreferenceXmlData)
        {
            // Fifty-three entries are sent. Unlike Insert, this takes created and modified user
            // ids and times from the caller, sends no RecordStatus, and adds the document version
            // bytes, two id lists and eight XML payloads. Note that marketingPreferenceXmlData
            // goes out under the plural name MarketingPreferencesXmlData.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("CreatedUserId", createdUserId),
                new DataParameter("CreatedDateTime", createdDateTime),
                new DataParameter("ModifiedUserId", modifiedUserId),
                new DataParameter("ModifiedDateTime", modifiedDateTime),
                new DataParameter("Name", name),
                new DataParameter("ParentCompanyId", parentCompanyId),
                new DataParameter("StatusListItemId", statusListItemId),
                new DataParameter("AccessUserGroupId", accessUserGroupId),
                new DataParameter("GeneralNotes", generalNotes),
                new DataParameter("IsAgency", isAgency),
                new DataParameter("NoCompanyMarketing", noCompanyMarketing),
                new DataParameter("CvMarketingOption", cvMarketingOption),
                new DataParameter("SmsMarketingOption", smsMarketingOption),
                new DataParameter("EmailMarketingOption", emailMarketingOption),
                new DataParameter("LetterMarketingOption", letterMarketingOption),
                new DataParameter("IsUmbrella", isUmbrella),
                new DataParameter("IsSupplier", isSupplier),
                new DataParameter("IsCustomer", isCustomer),
                new DataParameter("RegistrationNumber", registrationNumber),
                new DataParameter("VatRegistrationNumber", vatRegistrationNumber),
                new DataParameter("IsVatRegistered", isVatRegistered),
                new DataParameter("IsExclusive", isExclusive),
                new DataParameter("CultureNotes", cultureNotes),
                new DataParameter("PoNumberOption", poNumberOption),
                new DataParameter("IsCis", isCis),
                new DataParameter("UniqueTaxReference", uniqueTaxReference),
                new DataParameter("IsCompetitor", isCompetitor),
                new DataParameter("CreditCheckCompliantLevel", creditCheckCompliantLevel),
                new DataParameter("ReferenceMonths", referenceMonths),
                new DataParameter("ReferenceNumber", referenceNumber),
                new DataParameter("KnownAs", knownAs),
                new DataParameter("CompanySizeListItemId", companySizeListItemId),
                new DataParameter("BusinessType", businessType),
                new DataParameter("BusinessSector", businessSector),
                new DataParameter("IndustryListItemId", industryListItemId),
                new DataParameter("BusinessTypeListItemId", businessTypeListItemId),
                new DataParameter("MaximumNumberOfCvsToSend", maximumNumberOfCvsToSend),
                new DataParameter("ProfileHtml", profileHtml),
                new DataParameter("Profile", profile),
                new DataParameter("CurrencyId", currencyId),
                new DataParameter("DefaultJobWorkType", defaultJobWorkType),
                new DataParameter("DocumentEncryptionVersion", documentEncryptionVersion),
                new DataParameter("DocumentCompressionVersion", documentCompressionVersion),
                new DataParameter("RecordGroupIdList", recordGroupIdList),
                new DataParameter("JobFunctionIdList", jobFunctionIdList),
                new DataParameter("KeywordRecordLinkXmlData", keywordRecordLinkXmlData),
                new DataParameter("CustomFieldXmlData", customFieldXmlData),
                new DataParameter("AddressXmlData", addressXmlData),
                new DataParameter("CommunicationXmlData", communicationXmlData),
                new DataParameter("RecordSourceXmlData", recordSourceXmlData),
                new DataParameter("RecordOwnerXmlData", recordOwnerXmlData),
                new DataParameter("DocumentXmlData", documentXmlData),
                new DataParameter("MarketingPreferencesXmlData", marketingPreferenceXmlData)
            };

            // The scalar is returned as received, with no positive-value test as in Insert and no
            // dto to write it onto. Deciding whether the insert succeeded is left to the caller.
            return ExecuteScalar<int>("ip_CompanySuperInsert", parameters);
        }

        /// <summary>
        /// Insert differs from Update in two ways: it sends CreatedUserId with no Id, and it
        /// returns the new key.
        /// </summary>
        public override bool Insert(ICompanyDto dto)
        {
            // Thirty-nine entries are read from the dto. For example, if the procedure returns 57,
            // dto.Id becomes 57 and the method returns true. If it returns 0, dto.Id is set to 0,
            // overwriting any value the dto held before, and the method returns false.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("RecordStatus", dto.RecordStatus),
                new DataParameter("CreatedUserId", dto.CreatedUserId),
                new DataParameter("Name", dto.Name),
                new DataParameter("ParentCompanyId", dto.ParentCompanyId),
                new DataParameter("StatusListItemId", dto.StatusListItemId),
                new DataParameter("AccessUserGroupId", dto.AccessUserGroupId),
                new DataParameter("GeneralNotes", dto.GeneralNotes),
                new DataParameter("IsAgency", dto.IsAgency),
                new DataParameter("NoCompanyMarketing", dto.NoCompanyMarketing),
                new DataParameter("IsUmbrella", dto.IsUmbrella),
                new DataParameter("IsSupplier", dto.IsSupplier),
                new DataParameter("IsCustomer", dto.IsCustomer),
                new DataParameter("RegistrationNumber", dto.RegistrationNumber),
                new DataParameter("VatRegistrationNumber", dto.VatRegistrationNumber),
                new DataParameter("IsVatRegistered", dto.IsVatRegistered),
                new DataParameter("IsExclusive", dto.IsExclusive),
                new DataParameter("CultureNotes", dto.CultureNotes),
                new DataParameter("PoNumberOption", dto.PoNumberOption),
                new DataParameter("IsCis", dto.IsCis),
                new DataParameter("UniqueTaxReference", dto.UniqueTaxReference),
                new DataParameter("IsCompetitor", dto.IsCompetitor),
                new DataParameter("CreditCheckCompliantLevel", dto.CreditCheckCompliantLevel),
                new DataParameter("ReferenceMonths", dto.ReferenceMonths),
                new DataParameter("ReferenceNumber", dto.ReferenceNumber),
                new DataParameter("KnownAs", dto.KnownAs),
                new DataParameter("CompanySizeListItemId", dto.CompanySizeListItemId),
                new DataParameter("BusinessType", dto.BusinessType),
                new DataParameter("BusinessSector", dto.BusinessSector),
                new DataParameter("IndustryListItemId", dto.IndustryListItemId),
                new DataParameter("BusinessTypeListItemId", dto.BusinessTypeListItemId),
                new DataParameter("MaximumNumberOfCvsToSend", dto.MaximumNumberOfCvsToSend),
                new DataParameter("ProfileHtml", dto.ProfileHtml),
                new DataParameter("Profile", dto.Profile),
                new DataParameter("CurrencyId", dto.CurrencyId),
                new DataParameter("DefaultJobWorkType", dto.DefaultJobWorkType),
                new DataParameter("CvMarketingOption", dto.CvMarketingOption),
                new DataParameter("SmsMarketingOption", dto.SmsMarketingOption),
                new DataParameter("EmailMarketingOption", dto.EmailMarketingOption),
                new DataParameter("LetterMarketingOption", dto.LetterMarketingOption)
            };

            // The new key is written back onto the passed dto, so the caller's object carries its
            // database Id after the call.
            dto.Id = ExecuteScalar<int>("ip_CompanyInsert", parameters);

            // Success means a positive Id. A scalar of 0 reports failure even when no exception is
            // thrown.
            return dto.Id > 0;
        }


        /// <summary>
        /// Full overwrite keyed on dto.Id, with dto.ModifiedUserId recorded as the editor. Every
        /// field is sent, so a partly filled dto will write its defaults.
        /// </summary>
        public override bool Update(ICompanyDto dto)
        {
            // Forty entries are sent. After Id, RecordStatus and ModifiedUserId, the other
            // thirty-seven use the same names as Insert's field entries, so a field added to one
            // list normally needs adding to the other.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id),
                new DataParameter("RecordStatus", dto.RecordStatus),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId),
                new DataParameter("Name", dto.Name),
                new DataParameter("ParentCompanyId", dto.ParentCompanyId),
                new DataParameter("StatusListItemId", dto.StatusListItemId),
                new DataParameter("AccessUserGroupId", dto.AccessUserGroupId),
                new DataParameter("GeneralNotes", dto.GeneralNotes),
                new DataParameter("IsAgency", dto.IsAgency),
                new DataParameter("NoCompanyMarketing", dto.NoCompanyMarketing),
                new DataParameter("IsUmbrella", dto.IsUmbrella),
                new DataParameter("IsSupplier", dto.IsSupplier),
                new DataParameter("IsCustomer", dto.IsCustomer),
                new DataParameter("RegistrationNumber", dto.RegistrationNumber),
                new DataParameter("VatRegistrationNumber", dto.VatRegistrationNumber),
                new DataParameter("IsVatRegistered", dto.IsVatRegistered),
                new DataParameter("IsExclusive", dto.IsExclusive),
                new DataParameter("CultureNotes", dto.CultureNotes),
                new DataParameter("PoNumberOption", dto.PoNumberOption),
                new DataParameter("IsCis", dto.IsCis),
                new DataParameter("UniqueTaxReference", dto.UniqueTaxReference),
                new DataParameter("IsCompetitor", dto.IsCompetitor),
                new DataParameter("CreditCheckCompliantLevel", dto.CreditCheckCompliantLevel),
                new DataParameter("ReferenceMonths", dto.ReferenceMonths),
                new DataParameter("ReferenceNumber", dto.ReferenceNumber),
                new DataParameter("KnownAs", dto.KnownAs),
                new DataParameter("CompanySizeListItemId", dto.CompanySizeListItemId),
                new DataParameter("BusinessType", dto.BusinessType),
                new DataParameter("BusinessSector", dto.BusinessSector),
                new DataParameter("IndustryListItemId", dto.IndustryListItemId),
                new DataParameter("BusinessTypeListItemId", dto.BusinessTypeListItemId),
                new DataParameter("MaximumNumberOfCvsToSend", dto.MaximumNumberOfCvsToSend),
                new DataParameter("ProfileHtml", dto.ProfileHtml),
                new DataParameter("Profile", dto.Profile),
                new DataParameter("CurrencyId", dto.CurrencyId),
                new DataParameter("DefaultJobWorkType", dto.DefaultJobWorkType),
                new DataParameter("CvMarketingOption", dto.CvMarketingOption),
                new DataParameter("SmsMarketingOption", dto.SmsMarketingOption),
                new DataParameter("EmailMarketingOption", dto.EmailMarketingOption),
                new DataParameter("LetterMarketingOption", dto.LetterMarketingOption)
            };

            // The bool comes from ExecuteNonQuery. No value from the procedure is written back
            // onto the dto.
            return ExecuteNonQuery("ip_CompanyUpdate", parameters);
        }

        /// <summary>
        /// Only the Id is read from the dto. The acting user is CurrentUserId from the constructor,
        /// not the static user proxy.
        /// </summary>
        public override bool Delete(ICompanyDto dto)
        {
            // Two entries are sent. If the DAO was built without a userId, the value sent as
            // UserId is whatever the base class holds in CurrentUserId for a null constructor
            // argument.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id),
                new DataParameter("UserId", CurrentUserId)
            };

            // The call returns ExecuteNonQuery's bool unchanged.
            return ExecuteNonQuery("ip_CompanyDelete", parameters);
        }

        /// <summary>
        /// status is a byte record-status code. auditComment is sent with it, but no isAudited flag
        /// is.
        /// </summary>
        public bool UpdateRecordStatus(int id, byte status, int modifiedUserId, string auditComment)
        {
            // The status byte is sent as RecordStatus, the same name Insert and Update use, so the
            // codes are shared with those calls.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", id),
                new DataParameter("RecordStatus", status),
                new DataParameter("ModifiedUserId", modifiedUserId),
                new DataParameter("AuditComment", auditComment)
            };

            // The bool from ExecuteNonQuery is returned directly.
            return ExecuteNonQuery("ip_CompanyRecordStatusUpdate", parameters);
        }

        /// <summary>
        /// The value named contactId is sent as the company's Id parameter.
        /// </summary>
        public bool UpdateShortComment(int contactId, string shortComment, byte shortCommentType, int modifiedUserId)
        {
            // The comment type byte goes out as ShortCommentType, listed after ModifiedUserId even
            // though it is third in the signature.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", contactId),
                new DataParameter("ShortComment", shortComment),
                new DataParameter("ModifiedUserId", modifiedUserId),
                new DataParameter("ShortCommentType", shortCommentType)
            };

            // The call returns ExecuteNonQuery's bool as is.
            return ExecuteNonQuery("ip_CompanyShortCommentUpdate", parameters);
        }

        /// <summary>
        /// Returns a single row of counts in a select DTO, keyed as Id rather than CompanyId.
        /// </summary>
        public ICompanySelectDto SelectRecordCardCounts(int companyId)
        {
            // The trailing comma is allowed in a C# collection initialiser and adds no entry, so
            // only Id is sent.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", companyId),
            };

            // The result reuses CompanySelectDto rather than a dedicated counts type.
            return ExecuteFirst<ICompanySelectDto, CompanySelectDto>("ip_CompanyRecordCardCountSelect", parameters);
        }

        /// <summary>
        /// Changes only the CV channel, unlike MarketingOptionsUpdate, which sets all four channels
        /// together.
        /// </summary>
        public bool UpdateCvMarketingExclusion(int companyId, byte marketingOption, int modifiedUserId)
        {
            // The argument marketingOption is sent as CvMarketingOption, the same name
            // MarketingOptionsUpdate and Insert use for that channel.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", companyId),
                new DataParameter("CvMarketingOption", marketingOption),
                new DataParameter("ModifiedUserId", modifiedUserId)
            };

            // Returns ExecuteNonQuery's bool, and only the CV option is part of this write.
            return ExecuteNonQuery("ip_CompanyCvMarketingOptionUpdate", parameters);
        }

        /// <summary>
        /// API feed. With the defaults, only agencies are returned and archived records are left
        /// out. Every filter is nullable, so a caller can pass null instead of these defaults.
        /// </summary>
        public  ICollection<ICompanySelectDto> ApiFromCriteriaSelect(
            DateTime? createdFromDateTime = null, DateTime? createdToDateTime = null, DateTime? modifiedFromDateTime = null, DateTime? modifiedToDateTime = null,
            string createdUserIdList = null, string statusIdList = null, string parentCompanyIdList = null,
            bool? includeParentCompany = true, bool? isAgency = true, 
            bool? isCustomer = false, bool? isUmbrella = false, bool? isSupplier = false,  bool? isCompetitor = false,
            bool? includeArchived = false, int? startRow = null, int? endRow = null)
        {
            // Sixteen entries are sent. For example, a call with no arguments sends
            // IncludeParentCompany=true and IsAgency=true, the other four role flags and
            // IncludeArchived as false, and all dates, id lists, StartRow and EndRow as null.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("CreatedFromDateTime", createdFromDateTime),
                new DataParameter("CreatedToDateTime", createdToDateTime),
                new DataParameter("modifiedFromDateTime", modifiedFromDateTime),
                new DataParameter("modifiedToDateTime", modifiedToDateTime),
                new DataParameter("createdUserIdList", createdUserIdList),
                new DataParameter("StatusIdList", statusIdList),
                new DataParameter("ParentCompanyIdList", parentCompanyIdList),
                new DataParameter("IncludeParentCompany", includeParentCompany),
                new DataParameter("IsAgency", isAgency),
                new DataParameter("IsCustomer", isCustomer),
                new DataParameter("IsUmbrella", isUmbrella),
                new DataParameter("IsSupplier", isSupplier),
                new DataParameter("IsCompetitor", isCompetitor),
                new DataParameter("IncludeArchived", includeArchived),
                new DataParameter("StartRow", startRow),
                new DataParameter("EndRow", endRow)
        };

            // This is the only call here that uses an api_ procedure, and it sends no UserId.
            return Execute<ICompanySelectDto, CompanySelectDto>("api_CompanyFromCriteriaSelect", parameters);
        }

        /// <summary>
        /// Returns rows modified from the given time, paged by startRow and endRow, and scoped by
        /// the signed-in user's Id.
        /// </summary>
        public ICollection<ICompanySelectDto> SelectLastModifiedFrom(DateTime lastModifiedFromDateTime, int startRow, int endRow)
        {
            // Unlike the API feed, startRow and endRow are plain ints here, so every call must
            // give both paging bounds.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("LastModifiedFromDateTime", lastModifiedFromDateTime),
                new DataParameter("StartRow", startRow),
                new DataParameter("EndRow", endRow),
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id)
            };

            // The rows come back as CompanySelectDto objects, the same type the other company
            // searches use.
            return Execute<ICompanySelectDto, CompanySelectDto>("ip_CompanyLastModifiedFromSelect", parameters);
        }

        /// <summary>
        /// No modifying user is sent, so this change carries no editor Id.
        /// </summary>
        public bool CompanyCurrencyUpdate(int id, int currencyId)
        {
            // Only Id and CurrencyId are sent. currencyId is a required int here, whereas Insert
            // sends dto.CurrencyId and SuperInsert a nullable one.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", id),
                new DataParameter("CurrencyId", currencyId)
            };

            // The call returns ExecuteNonQuery's bool unchanged.
            return ExecuteNonQuery("ip_CompanyCurrencyUpdate", parameters);
        }


        /// <summary>
        /// Shared by the duplicate count and the duplicate list. Change it once and both stay
        /// consistent. Phone and email use the cleaner with the flag set to true, and the web
        /// address uses its own cleaner.
        /// </summary>
        private IList<IDataParameter> GetDuplicateSelectParameters(string name, string knownAs, string telephone, string webAddress, string emailAddress)
        {
            // A new list is built on each call, so the count and the list never share one
            // instance. Name and KnownAs go through raw, while telephone, web address and email
            // pass through SearchHelper first. The email goes out as EmailAddress here, not as
            // Email as in SelectDuplicate.
            return new List<IDataParameter>
            {
                new DataParameter("Name", name),
                new DataParameter("KnownAs", knownAs),
                new DataParameter("Telephone", SearchHelper.GetCleanSearchPhoneNumberText(telephone, true)),
                new DataParameter("WebAddress", SearchHelper.GetCleanSearchWebAddressText(webAddress)),
                new DataParameter("EmailAddress", SearchHelper.GetCleanSearchEmailText(emailAddress, true)),
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id)
            };
        }
    }
}
