using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface IComplianceDao
    {
        /// <summary>
        /// Only the first row is mapped into the result (ExecuteFirst). A null template or job id
        /// is passed through to the procedure rather than being left out.
        /// </summary>
        IComplianceDataSelectDto SelectPersonComplianceData(int personId, int? globalComplianceItemTemplateId, int? jobId);
        /// <summary>
        /// personIds goes to the procedure unchanged as PersonIdList. It sits beside the single
        /// personId, and both are sent, so a caller may supply either or both.
        /// </summary>
        IComplianceDataSelectDto SelectJobComplianceData(int jobId, int? globalComplianceItemTemplateId, int fromSubmissionLevel, int? personId = null, byte? chargeType = null, int? jobFunctionListItemId = null, int? industryListItemId = null, int? businessTypeListItemId = null, string personIds = null);
        /// <summary>
        /// No job or person id is sent. The four optional filters alone decide which automatic
        /// compliance items apply to any job, and each is sent as null when it is not supplied.
        /// </summary>
        IComplianceDataSelectDto SelectAnyJobAutoComplianceData(byte? chargeType = null, int? jobFunctionListItemId = null, int? industryListItemId = null, int? businessTypeListItemId = null);
        /// <summary>
        /// Like the person version, this maps only the first row, but it carries no job id; the
        /// placement itself sets the scope.
        /// </summary>
        IComplianceDataSelectDto SelectPlacementComplianceData(int placementId, int? globalComplianceItemTemplateId);
        IComplianceDataSelectDto SelectCompanyComplianceData(int companyId);
        /// <summary>
        /// The procedure takes the list parameters (userIdList, jobIdList and the three list-item
        /// lists) as single strings. The caller builds them in whatever format
        /// ip_ComplianceForManagementDataSelect parses; no splitting or checking happens here.
        /// </summary>
        IComplianceDataSelectDto SelectManagementComplianceData(int? sourceUserTableId, int? sourceUserRecordId, int? globalComplianceGroupId, int? globalSubmissionTriggerLevel, bool includeRequests, string userIdList, bool includeApplications, bool includeLonglist, bool includeShortlist, bool includeSubmissions, bool includeInterviews, bool includeJobOffers, bool includePlacements, DateTime? fromCreatedDate, DateTime? toCreatedDate, string jobIdList, bool excludeCompliantRecords, string jobFunctionListItemIdList, string industryListItemIdList, string businessTypeListItemIdIdList);
        /// <summary>
        /// Maps the first row returned for one person. The date range and work type are optional,
        /// and a null is passed through rather than replaced with a default.
        /// </summary>
        IComplianceForPersonSelectDto GetComplianceResultForPerson(int personId, int? globalGroupId, int? jobId, int? jobFunctionListItemId, int? targetWorkType, DateTime? dateFrom, DateTime? dateTo);
        /// <summary>
        /// Unlike the single-result lookups, this returns every row as a collection, one for each
        /// current scenario of the person.
        /// </summary>
        ICollection<ICompliancePersonComplianceScenarioSelectDto> GetCurrentComplianceScenariosForPerson(int personId);
        /// <summary>
        /// personIdList is one string holding several people, and its format is whatever
        /// ip_ComplianceRequiredDataSelect expects. When onlyNonCompliant is true, the rows are
        /// narrowed to the people who are not compliant.
        /// </summary>
        ICollection<IComplianceForPersonSelectDto> GetComplianceRequirementsForPeople(string personIdList, int? globalComplianceGroupId, bool onlyNonCompliant);
        /// <summary>
        /// Returns the single scalar from ip_ComplianceHasItemsForEntitySelect converted to bool.
        /// Every filter is nullable and null is passed on as is, so what an empty filter means is
        /// decided by the procedure.
        /// </summary>
        bool HasComplianceForEntity(int? parentTableId, int? parentRecordId, int? globalParentRecordId, int? jobFunctionListItemId, byte? complianceWorkType, int? requiredCompliantLevel);
    }
}
