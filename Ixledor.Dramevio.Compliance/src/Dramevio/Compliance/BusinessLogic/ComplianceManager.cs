using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.DataTransferObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Compliance.BusinessObjects;
using Ixledor.Dramevio.Compliance.DataAccessObjects;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Interfaces.References.BusinessObjects;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Compliance;
using Ixledor.Dramevio.Lib.Jobs;

namespace Ixledor.Dramevio.Compliance.BusinessLogic
{
    /// <summary>
    /// Provides an object that manages the communication between business and data access objects,
    /// and where data validation and practices regarding validation will occur.
    /// </summary>
    public class ComplianceManager : BaseBusinessObjectManager<IBasicBusinessObject, BasicBusinessObject, IBasicDataTransferObject, IBasicDataTransferObject>, IComplianceManager
    {
        /// <summary>
        /// Typed reference to the same data access object the base class holds in Dao, kept so the
        /// compliance-specific select methods can be called without casting at each use.
        /// </summary>
        private readonly IComplianceDao _dao;

        /// <summary>
        /// Initializes a new instance of the <see cref="Ixledor.Dramevio.Compliance.BusinessLogic.ComplianceManager"/> class.
        /// </summary>
        public ComplianceManager()
            : base(new ComplianceDao(), null)
        {
            // The cast holds because the base constructor was just given a new ComplianceDao; if
            // that argument ever changes to a type that does not implement IComplianceDao, this
            // line throws InvalidCastException at construction.
            _dao = (IComplianceDao) Dao;
        }

        #region Custom Methods

        #region RetrieveComplianceData

        /// <summary>
        /// Retrieves the compliance data that is applicable to a specific person.
        /// </summary>
        /// <param name="personId">The id of the person to select for.</param>
        /// <param name="globalComplianceItemTemplateId">The Id of the compliance item group to retrieve. If no id is specified, then all items will be retrieved. However, this is currently reserved as a hidden option only in the most severe of rare circumstances due to the bandwidth intensity.</param>
        /// <returns>An instance of <see cref="IComplianceData"/>.</returns>
        public IComplianceData SelectPersonComplianceData(int personId, int? globalComplianceItemTemplateId, int? jobId)
        {
            // A null group id asks the data layer for every group, which the summary warns is
            // heavy; callers should normally pass a group id.
            IComplianceDataSelectDto sourceData = _dao.SelectPersonComplianceData(personId, globalComplianceItemTemplateId, jobId);
            ComplianceData targetData = new ComplianceData();
            // The result is built from the XML payloads in the returned DTO, so every collection
            // on the returned object comes from this one database round trip.
            AssignBaseComplianceData(targetData, sourceData);
            return targetData;
        }

        /// <summary>
        /// Retrieves the compliance data that is applicable to a specific job.
        /// </summary>
        /// <param name="jobId">The Id of the job to select for.</param>
        /// <param name="globalComplianceItemTemplateId">The Id of the compliance item group to retrieve. If no id is specified, then all items will be retrieved. However, this is currently reserved as a hidden option only in the most severe of rare circumstances due to the bandwidth intensity.</param>
        /// <returns>An instance of <see cref="IComplianceData"/>.</returns>
        public IComplianceData SelectJobComplianceData(int jobId, int? globalComplianceItemTemplateId, PersonSubmissionLevelRecordType fromSubmissionLevel, int? personId = null, ComplianceChargeType? chargeType = null, int? jobFunctionListItemId = null, int? industryListItemId = null, int? businessTypeListItemId = null, List<int> personIds = null)
        {
            // Enums are cast to their numeric forms for the data layer: the submission level to
            // int and the charge type to a nullable byte, so a null charge type stays null. The
            // person id list is passed as a single comma-separated string, for example 4, 9 and 12
            // become "4,9,12".
            IComplianceDataSelectDto sourceData = _dao.SelectJobComplianceData(jobId, globalComplianceItemTemplateId, (int) fromSubmissionLevel, personId, (byte?) chargeType, jobFunctionListItemId, industryListItemId, businessTypeListItemId, ListHelper.ConvertIntListToCommaString(personIds));
            ComplianceData targetData = new ComplianceData();
            AssignBaseComplianceData(targetData, sourceData);
            return targetData;
        }
        
        /// <summary>
        /// Retrieves any compliance data that has any auto compliance items assigned to it.
        /// </summary>
        /// <param name="chargeType">The charge type to select for.</param>
        /// <returns>An instance of <see cref="IComplianceData"/>.</returns>
        public IComplianceData SelectAnyJobAutoComplianceData(ComplianceChargeType? chargeType = null, int? jobFunctionListItemId = null, int? industryListItemId = null, int? businessTypeListItemId = null)
        {
            // This query answers only whether any auto compliance exists, so its DTO is read for
            // three flags and no XML collections are mapped.
            IComplianceDataSelectDto sourceData = _dao.SelectAnyJobAutoComplianceData((byte?) chargeType, jobFunctionListItemId, industryListItemId, businessTypeListItemId);
            // Every collection on this ComplianceData is left unassigned; callers must read only
            // the three flags.
            return new ComplianceData
                {
                    AnyAutoCompliance = sourceData.AnyAutoCompliance,
                    AnyJobFunctionAutoCompliance = sourceData.AnyJobFunctionAutoCompliance,
                    AnyIndustryAutoComplianceItems = sourceData.AnyIndustryAutoComplianceItems
                };
        }

        /// <summary>
        /// Retrieves the compliance data that is applicable to a specific placement.
        /// </summary>
        /// <param name="placementId">The Id of the placement to select for.</param>
        /// <param name="globalComplianceItemTemplateId">The Id of the compliance item group to retrieve. If no id is specified, then all items will be retrieved. However, this is currently reserved as a hidden option only in the most severe of rare circumstances due to the bandwidth intensity.</param>
        /// <returns>An instance of <see cref="IComplianceData"/>.</returns>
        public IComplianceData SelectPlacementComplianceData(int placementId, int? globalComplianceItemTemplateId)
        {
            // As with the person and job selects, a null group id loads every group.
            IComplianceDataSelectDto sourceData = _dao.SelectPlacementComplianceData(placementId, globalComplianceItemTemplateId);
            ComplianceData targetData = new ComplianceData();
            AssignBaseComplianceData(targetData, sourceData);
            return targetData;
        }

        /// <summary>
        /// Retrieves the compliance data that is applicable to a specific company.
        /// </summary>
        /// <param name="companyId">The Id of the company to select for.</param>
        /// <returns>An instance of <see cref="IComplianceData"/>.</returns>
        public IComplianceData SelectCompanyComplianceData(int companyId)
        {
            // Companies are selected by id alone, with no group filter.
            IComplianceDataSelectDto sourceData = _dao.SelectCompanyComplianceData(companyId);
            ComplianceData targetData = new ComplianceData();
            AssignBaseComplianceData(targetData, sourceData);
            return targetData;
        }

        /// <summary>
        /// Retrieves various compliance data that a user may be managing. This can be filtered to the extent of showing no compliance updates to being very specific about which types of data to get back.
        /// </summary>
        /// <param name="sourceUserTableId">The Id of the user table that we have a source user for. This used in conjunction with 'sourceUserRecordId' value.</param>
        /// <param name="sourceUserRecordId">The Id of the record related to the user on the same table, ie. 'users.userId', 'person.ownerUserId', 'person.managingUserId'</param>
        /// <param name="globalComplianceGroupId">The group (GlobalComplianceItemTemplate) to select for.</param>
        /// <param name="globalSubmissionTriggerLevel">The trigger level for the global group to select for.</param>
        /// <param name="includeRequests">Whether to load for compliance requests.</param>
        /// <param name="userIdList">Optional list of user ids to also include in the query.</param>
        /// <param name="includeApplications">Whether to load for job applications submission level.</param>
        /// <param name="includeLonglist">Whether to load for job longlist submission level.</param>
        /// <param name="includeShortlist">Whether to load for job shortlist submission level.</param>
        /// <param name="includeSubmissions">Whether to load for job submission submission level.</param>
        /// <param name="includeInterviews">Whether to load for job interview submission level.</param>
        /// <param name="includeJobOffers">Whether to load for job offer submission level.</param>
        /// <param name="includePlacements">Whether to load for job placement submission level.</param>
        /// <param name="fromCreatedDate">Created date from.</param>
        /// <param name="toCreatedDate">Created date to.</param>
        /// <param name="jobIdList">The list of job ids to filter on.</param>
        /// <param name="excludeCompliantRecords">Set to true to exclude records that are compliant.</param>
        /// <param name="jobFunctionListItemIdList">The list of job functions used for filtering on compliance items with the same job function.</param>
        /// <param name="industryListItemIdList">The list of industries used for filtering on compliance items with the same industry.</param>
        /// <param name="businessTypeListItemIdIdList">The list of business types used for filtering on compliance items with the same business type.</param>
        /// <returns>An instance of <see cref="IComplianceData"/> populated with any results.</returns>
        public IComplianceData SelectManagementComplianceData(DramevioTableId? sourceUserTableId, int? sourceUserRecordId, int? globalComplianceGroupId, PersonSubmissionLevelRecordType? globalSubmissionTriggerLevel, bool includeRequests, IEnumerable<int> userIdList, bool includeApplications, bool includeLonglist, bool includeShortlist, bool includeSubmissions, bool includeInterviews, bool includeJobOffers, bool includePlacements, DateTime? fromCreatedDate, DateTime? toCreatedDate, IEnumerable<int> jobIdList, bool excludeCompliantRecords, IEnumerable<int> jobFunctionListItemIdList, IEnumerable<int> industryListItemIdList, IEnumerable<int> businessTypeListItemIdIdList)
        {
            // Every id list is flattened to a comma-separated string and every enum is cast to a
            // nullable int, so a null trigger level or source table stays null. The include flags
            // choose which submission levels and whether requests are loaded.
            IComplianceDataSelectDto sourceData = _dao.SelectManagementComplianceData((int?) sourceUserTableId, sourceUserRecordId, globalComplianceGroupId, (int?) globalSubmissionTriggerLevel, includeRequests, ListHelper.ConvertIntListToCommaString(userIdList), includeApplications, includeLonglist, includeShortlist, includeSubmissions, includeInterviews, includeJobOffers, includePlacements, fromCreatedDate, toCreatedDate, ListHelper.ConvertIntListToCommaString(jobIdList), excludeCompliantRecords, ListHelper.ConvertIntListToCommaString(jobFunctionListItemIdList), ListHelper.ConvertIntListToCommaString(industryListItemIdList), ListHelper.ConvertIntListToCommaString(businessTypeListItemIdIdList));
            ComplianceData targetData = new ComplianceData();
            // Shares the mapping used by the per-entity selects, so management results have the
            // same collection shape as a single person's data.
            AssignBaseComplianceData(targetData, sourceData);
            return targetData;
        }

        #endregion

        #region RetrieveCompliance

        /// <summary>
        /// Returns one overall result and the highest compliant level for the person, optionally
        /// narrowed by group, job, job function, work type and date range.
        /// </summary>
        public IComplianceForPerson GetComplianceResultForPerson(int personId, int? globalGroupId, int? jobId, int? jobFunctionListItemId, WorkType? targetWorkType, DateTime? dateFrom, DateTime? dateTo)
        {
            // The work type is cast to a nullable int here, while HasComplianceForEntity passes
            // work type as a byte.
            IComplianceForPersonSelectDto sourceData = _dao.GetComplianceResultForPerson(personId, globalGroupId, jobId, jobFunctionListItemId, (int?) targetWorkType, dateFrom, dateTo);
            // The numeric result and level are cast straight to the enums; a number with no
            // matching member still casts without error, so new database values need matching enum
            // members.
            return new ComplianceForPerson
                {
                    ComplianceResult = (ComplianceResult) sourceData.ComplianceResult,
                    MaxCompliantLevel = (CompliantLevel) sourceData.MaxCompliantLevel
                };
        }

        /// <summary>
        /// Lists each current job or source under which compliance applies to the person, with
        /// owner, managing user and the submission levels involved.
        /// </summary>
        public ICollection<ICompliancePersonComplianceScenario> GetCurrentComplianceScenariosForPerson(int personId)
        {
            ICollection<ICompliancePersonComplianceScenarioSelectDto> sourceData = _dao.GetCurrentComplianceScenariosForPerson(personId);
            ICollection<ICompliancePersonComplianceScenario> targetData = new Collection<ICompliancePersonComplianceScenario>();
            // An empty DTO collection yields an empty list, not null.
            foreach (ICompliancePersonComplianceScenarioSelectDto item in sourceData)
            {
                                                            // Source table and both submission levels are
                                                            // nullable casts, so a missing value stays null
                                                            // instead of becoming a default member.
                                                            targetData.Add(new CompliancePersonComplianceScenario
                                                                 {
                                                                     SourceTableId = (DramevioTableId?) item.SourceTableId,
                                                                     JobId = item.JobId,
                                                                     OwnerUserId = item.OwnerUserId,
                                                                     OwnerUserFirstName = item.OwnerUserFirstName,
                                                                     OwnerUserLastName = item.OwnerUserLastName,
                                                                     ManagingUserId = item.ManagingUserId,
                                                                     ManagingUserFirstName = item.ManagingUserFirstName,
                                                                     ManagingUserLastName = item.ManagingUserLastName,
                                                                     JobTitle = item.JobTitle,
                                                                     InitiatedDateTime = item.InitiatedDateTime,
                                                                     HighestSubmissionLevel = (PersonSubmissionLevelRecordType?) item.HighestSubmissionLevel,
                                                                     ComplianceTriggerLevel = (PersonSubmissionLevelRecordType?) item.ComplianceTriggerLevel
                });
            }
            // The list is built fresh on every call, so callers can change it without affecting
            // later calls.
            return targetData;
        }
        
        #endregion RetrieveCompliance

        #region RetrieveComplianceRequirements
        
        /// <summary>
        /// Checks the requirements for compliance on a person.
        /// </summary>
        /// <param name="personIdList">The person id list.</param>
        /// <param name="globalComplianceGroupId">The fallback group that contains the rules.</param>
        /// <param name="onlyNonCompliant">Set this to true to only include non compliant records.</param>
        /// <returns>An instance of <see cref="ICollection{T}"/> where T contains an instance for <see cref="IComplianceForPerson"/>.</returns>
        public ICollection<IComplianceForPerson> GetComplianceRequirementsForPeople(IEnumerable<int> personIdList, int? globalComplianceGroupId, bool onlyNonCompliant)
        {
            // Takes many people in one call by sending the ids as one comma-separated string;
            // onlyNonCompliant lets the data layer filter before rows come back.
            ICollection<IComplianceForPersonSelectDto> sourceData = _dao.GetComplianceRequirementsForPeople(ListHelper.ConvertIntListToCommaString(personIdList), globalComplianceGroupId, onlyNonCompliant);
            ICollection<IComplianceForPerson> targetData = new Collection<IComplianceForPerson>();
            // One row per person and scenario, so a person can appear more than once, for example
            // once for a request and once for a job.
            foreach (IComplianceForPersonSelectDto item in sourceData)
            {
                                                            // SourceTableId is cast to a non-nullable enum here,
                                                            // unlike the nullable cast in the scenario list, so
                                                            // this mapping assumes the data layer always fills
                                                            // it.
                                                            targetData.Add(new ComplianceForPerson
                                                                 {
                                                                     PersonId = item.PersonId,
                                                                     PersonFirstName = item.PersonFirstName,
                                                                     PersonLastName = item.PersonLastName,
                                                                     SourceTableId = (DramevioTableId) item.SourceTableId,
                                                                     ComplianceRequestId = item.ComplianceRequestId,
                                                                     JobId = item.JobId,
                                                                     SubmissionLevel = (PersonSubmissionLevelRecordType?) item.SubmissionLevel,
                                                                     TargetUserId = item.TargetUserId,
                                                                     TargetStartDate = item.TargetStartDate,
                                                                     TargetEndDate = item.TargetEndDate,
                                                                     CompanyId = item.CompanyId,
                                                                     PlacementId = item.PlacementId,
                                                                     ComplianceResult = (ComplianceResult) item.ComplianceResult,
                                                                     TargetUserFirstName = item.TargetUserFirstName,
                                                                     TargetUserLastName = item.TargetUserLastName,
                                                                     CompanyName = item.CompanyName,
                                                                     JobTitle = item.JobTitle,
                                                                     JobFunctionListItemId = item.JobFunctionListItemId,
                                                                     MaxCompliantLevel = (CompliantLevel) item.MaxCompliantLevel
                                                                 });
            }
            // An empty id list or no matches gives an empty collection.
            return targetData;
        }

        /// <summary>
        /// Returns only whether matching compliance exists. Work type goes to the data layer as a
        /// nullable byte and required level as a nullable int; null arguments are sent as null.
        /// </summary>
        public bool HasComplianceForEntity(DramevioTableId? parentTableId, int? parentRecordId, int? globalParentRecordId, int? jobFunctionListItemId, WorkType? complianceWorkType, CompliantLevel? requiredCompliantLevel)
        {
            // Every argument is nullable and passed on unchanged, so leaving a filter null is left
            // for the data layer to handle.
            return _dao.HasComplianceForEntity((int?) parentTableId, parentRecordId, globalParentRecordId, jobFunctionListItemId, (byte?) complianceWorkType, (int?) requiredCompliantLevel);
        }
        
        #endregion

        #endregion

        /// <summary>
        /// Fills every XML-backed collection on the target from the DTO. The per-entity and
        /// management selects share this mapping, so a new collection added to IComplianceData and
        /// the DTO needs a line here to be filled.
        /// </summary>
        private void AssignBaseComplianceData(IComplianceData targetData, IComplianceDataSelectDto sourceData)
        {
            targetData.GlobalComplianceItems = XmlDataHelper.MapXmlData<IComplianceItem>(sourceData.GlobalComplianceItemData);
            targetData.ComplianceItems = XmlDataHelper.MapXmlData<IComplianceItem>(sourceData.ComplianceItemData);
            targetData.Jobs = XmlDataHelper.MapXmlData<IJob>(sourceData.JobData);
            targetData.Placements = XmlDataHelper.MapXmlData<IPlacement>(sourceData.PlacementData);
            targetData.SubmissionLevels = XmlDataHelper.MapXmlData<IPersonSubmissionLevel>(sourceData.SubmissionLevelData);
            targetData.People = XmlDataHelper.MapXmlData<IPerson>(sourceData.PersonData);
            targetData.Companies = XmlDataHelper.MapXmlData<ICompany>(sourceData.CompanyData);
            targetData.ComplianceRequests = XmlDataHelper.MapXmlData<IComplianceRequest>(sourceData.ComplianceRequestData);
            targetData.References = XmlDataHelper.MapXmlData<IReference>(sourceData.ReferenceData);
            targetData.ComplianceAssignmentScenarios = XmlDataHelper.MapXmlData<IComplianceAssignmentScenario>(sourceData.ComplianceAssignmentScenarioData);
            targetData.PermissionOverrides = XmlDataHelper.MapXmlData<IPermissionOverrideLog>(sourceData.PermissionOverrideData);
            // Custom field values are mapped through UserFieldValueHelper rather than the generic
            // XML mapper used for the other collections.
            targetData.CustomFieldValues = UserFieldValueHelper.AdaptFromXmlData(sourceData.CustomFieldValueData);
            targetData.CustomFields = XmlDataHelper.MapXmlData<IUserField>(sourceData.CustomFieldData);
            targetData.CustomFieldDocuments = XmlDataHelper.MapXmlData<IDocument>(sourceData.CustomFieldDocumentData);
        }

        /// <summary>
        /// Compliance data is read and assembled here, not saved through workspaces, so there is no
        /// validator.
        /// </summary>
        protected override IBaseDataValidator<IBasicBusinessObject> GetDataValidator()
        {
            return null;
        }
    }
}
