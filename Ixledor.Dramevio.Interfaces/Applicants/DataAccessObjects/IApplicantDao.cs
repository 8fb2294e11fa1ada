using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.People.BusinessObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Applicants.DataAccessObjects
{
    public interface IApplicantDao : IBaseDataAccessObject<IApplicantDto>
    {
        /// <summary>
        /// Returns the first row only, so if the procedure yields several rows the rest are
        /// dropped.
        /// </summary>
        IApplicantSelectDto SelectFirst(int id, bool isApi = false);
        /// <summary>
        /// Loads the summary card for one applicant. The id is sent as PersonId, and no user id is
        /// added, whatever the caller's context.
        /// </summary>
        IApplicantSelectDto SelectRecordCard(int id);
        /// <summary>
        /// Availability search used for matching applicants. The id-list parameters are strings
        /// whose format the procedure defines. geoLocationDistance is not nullable, so a value is
        /// always sent even when geoLocationId is null. The parameter sent as IncludeRelocations
        /// takes the singular includeRelocation argument.
        /// </summary>
        ICollection<IApplicantSelectDto> SelectAvailable(string applicantTypeIds, string recordGroupsIds, string keywordIds, bool includeArchived, int? singleCombinedKeywordId, int? singleKeywordCombinationId, int? geoLocationId, int geoLocationDistance, int? searchId, bool excludeOnlyPerm, int? locationId, bool includeWithNoLocation, bool includeRelocation, bool excludeCurrentlyWorking, bool ignorePreviousHistory, DateTime? availableStartDate, DateTime? availableEndDate);
        /// <summary>
        /// Free-text search. The creator and owner flags go under names that differ from the
        /// argument names: isAssociatedUserOwner feeds IncludeAssociatedOwnerUser and
        /// isAssociatedUserCreator feeds IncludeAssociatedCreatedUser. Keep that pairing if the
        /// parameters are reordered.
        /// </summary>
        ICollection<IApplicantSelectDto> SelectAdvancedFind(string searchText, bool includeArchived, int? associatedUserId, bool isAssociatedUserCreator, bool isAssociatedUserOwner);
        /// <summary>
        /// Statistics are keyed by person and currency, so money figures come back in the requested
        /// currency. The result maps onto PersonRecordStatistics rather than an applicant dto.
        /// </summary>
        IPersonRecordStatistics SelectStatistics(int personId, int currencyId);
        /// <summary>
        /// Builds a complete applicant and its linked data in one procedure call. Addresses,
        /// keywords, documents, communications, sources, owners, placements and marketing
        /// preferences each arrive as a pre-built XML string. Lists of record groups and jobs
        /// arrive as id-list strings. This method never checks the format of these strings; the
        /// procedure decides what it accepts. The scalar result is returned as-is with no positive
        /// check, unlike Insert. When updatePersonId is given, it is passed to the procedure
        /// alongside the insert data; what the procedure does with it is set there.
        /// </summary>
        int SuperInsert(int createdUserId, DateTime? createdDateTime, int? modifiedUserId, DateTime? modifiedDateTime, int? accessUserGroupId, string title, string firstName, string middleName, string lastName, DateTime? nextAvailableDate, int? noticePeriod, byte? noticeInterval, byte? availabilityType, string profile, string profileHtml, string shortComment, byte shortCommentType, int? primaryNationalityId, int? typeListItemId, int? statusListItemId, int? genderListItemId, byte registrationType, string knownAs, DateTime? primaryQualifiedDate, byte? birthDay, byte? birthMonth, int? birthYear, string recordGroupIdList, string cvParsedData, int cvParserType, byte documentEncryptionVersion, byte documentCompressionVersion, string workPreferencesXmlData, string keywordRecordLinkXmlData, string customFieldXmlData, string addressXmlData, string locationRecordLinkXmlData, string industryRecordLinkXmlData, string communicationXmlData, string documentXmlData, string recordSourceXmlData, string recordOwnerXmlData, string placementHistoryXmlData, string marketingPreferenceXmlData, string jobIdList, int? updatePersonId = null);
        /// <summary>
        /// Paged, filtered listing for API callers; it never reads the static user proxy. StartRow
        /// and EndRow are handed to the procedure unchanged, and leaving both null leaves paging to
        /// the procedure. includeArchived defaults to false, but a caller may still pass null
        /// explicitly.
        /// </summary>
        ICollection<IApplicantSelectDto> ApiFromCriteriaSelect(DateTime? createdFromDateTime = null, DateTime? createdToDateTime = null, DateTime? modifiedFromDateTime = null, DateTime? modifiedToDateTime = null, string createdUserIdList = null, string statusIdList = null, bool? includeArchived = false, int? startRow = null, int? endRow = null);
        /// <summary>
        /// Applies a partial update to an existing applicant in one call. Keywords are changed
        /// through separate add and remove id lists rather than a full replacement list. The CV
        /// document, communications, sources and marketing preferences travel as XML strings. The
        /// compression and encryption version bytes are passed with the document data, so they must
        /// describe the documents in cvDocumentXmlData.
        /// </summary>
        bool SuperUpdate(int modifiedUserId, int applicantId, string applicantTitle, string applicantFirstName, string applicantMiddleName, string applicantLastName, string applicantKnownAs, byte? applicantBirthDay, byte? applicantBirthMonth, short? applicantBirthYear, int? appliedStatusListItemId, byte documentCompressionVersion, byte documentEncryptionVersion, string keywordAddIdList, string keywordRemoveIdList, string appliedJobIdList, string defaultCommunicationLinkIdList, string communicationXmlData, string cvDocumentXmlData, string recordSourceXmlData, string marketingPreferenceXmlData);
        /// <summary>
        /// General applicant listing. appIds is a single string of ids for the procedure to split;
        /// an empty or null value is passed through unchanged. auditSinceDateTime defaults to null,
        /// so existing callers send no audit cut-off.
        /// </summary>
        ICollection<IApplicantSelectDto> Select(bool cvScanOnly, bool personSubmissionsOnly, int? personSubmissionCompanyId, int? personSubmissionCompanyContactId, int? userId, string appIds, DateTime? auditSinceDateTime = null);
    }
}
