/*
 * Reads compliance data through stored procedures: each method packs its arguments into a list of
 * named DataParameter values and passes it, with a procedure name, to one of the execution helpers
 * inherited from BaseDataAccessObject. ExecuteFirst serves the methods that return one DTO,
 * Execute the methods that return a collection, and ExecuteScalar the yes/no check. Two methods
 * also send the current user's Id, read from the static user proxy at call time. The class
 * declares no fields, so its methods share no state of their own and can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Compliance.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using Ixledor.Common.BusinessObjects;

namespace Ixledor.Dramevio.Compliance.DataAccessObjects
{
	/// <summary>
	///		Data access object class for the compliance module.
	/// </summary>
	public class ComplianceDao : BaseDataAccessObject<IBasicDataTransferObject, BasicDataTransferObject>, IComplianceDao
	{
		#region metadata

		/// <summary>
		/// Looks up compliance data for one person, optionally narrowed by template and job; a null
		/// template or job id is still added as a parameter value, so the procedure always receives
		/// all three names.
		/// </summary>
		public Interfaces.DataTransferObjects.IComplianceDataSelectDto SelectPersonComplianceData(int personId, int? globalComplianceItemTemplateId, int? jobId)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
														{
															new DataParameter("PersonId", personId),
															new DataParameter("GlobalComplianceItemTemplateId", globalComplianceItemTemplateId),
															new DataParameter("JobId", jobId)
														};

			// The first type argument is the interface handed back to callers and the second is
			// the concrete ComplianceDataSelectDto type the helper is asked to build; the same
			// pair recurs in the next three select methods.
			return base.ExecuteFirst<Interfaces.DataTransferObjects.IComplianceDataSelectDto,
				ComplianceDataSelectDto>(
					"ip_ComplianceForPersonDataSelect",
					parameters);
		}

		/// <summary>
		/// Same pattern as the person lookup, keyed by placement instead, with only the template id
		/// optional.
		/// </summary>
		public Interfaces.DataTransferObjects.IComplianceDataSelectDto SelectPlacementComplianceData(int placementId, int? globalComplianceItemTemplateId)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
			{
				new DataParameter("PlacementId", placementId),
				new DataParameter("GlobalComplianceItemTemplateId", globalComplianceItemTemplateId)
			};

			return base.ExecuteFirst<Interfaces.DataTransferObjects.IComplianceDataSelectDto,
				ComplianceDataSelectDto>(
					"ip_ComplianceForPlacementDataSelect",
					parameters);
		}

		/// <summary>
		/// Only jobId and fromSubmissionLevel are required; every optional argument defaults to
		/// null and is still sent, so a call such as SelectJobComplianceData(5, null, 1) passes
		/// nine parameters, seven of them null. Callers may pass personIds as one string, and it is
		/// forwarded as the PersonIdList parameter without being parsed or checked here.
		/// </summary>
		public Interfaces.DataTransferObjects.IComplianceDataSelectDto SelectJobComplianceData(int jobId, int? globalComplianceItemTemplateId, int fromSubmissionLevel, int? personId = null, byte? chargeType = null,
			int? jobFunctionListItemId = null, int? industryListItemId = null, int? businessTypeListItemId = null, string personIds = null)
		{
			// The UserId entry dereferences StaticUserProxy.UserProxy.User.Id with no null check,
			// so this method relies on a current user being available on the static proxy whenever
			// it runs.
			IList<IDataParameter> parameters = new List<IDataParameter>
														{
															new DataParameter("JobId", jobId),
															new DataParameter("PersonId", personId),
															new DataParameter("GlobalComplianceItemTemplateId", globalComplianceItemTemplateId),
															new DataParameter("FromSubmissionLevel", fromSubmissionLevel),
															new DataParameter("ChargeType", chargeType),
															new DataParameter("JobFunctionListItemId", jobFunctionListItemId),
															new DataParameter("IndustryListItemId", industryListItemId),
															new DataParameter("BusinessTypeListItemId", businessTypeListItemId),
                                                            new DataParameter("UserId", Ixledor.Common.BusinessObjects.StaticUserProxy.UserProxy.User.Id),
                                                            new DataParameter("PersonIdList", personIds)
														};

			return base.ExecuteFirst<Interfaces.DataTransferObjects.IComplianceDataSelectDto,
				ComplianceDataSelectDto>(
					"ip_ComplianceForJobDataSelect",
					parameters);
		}

		/// <summary>
		/// Takes no job, person or template id, only the four classification filters; calling it
		/// with no arguments sends four null-valued parameters to the auto-compliance procedure.
		/// </summary>
		public Interfaces.DataTransferObjects.IComplianceDataSelectDto SelectAnyJobAutoComplianceData(byte? chargeType = null,
			int? jobFunctionListItemId = null, int? industryListItemId = null, int? businessTypeListItemId = null)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
														{
															new DataParameter("ChargeType", chargeType),
															new DataParameter("JobFunctionListItemId", jobFunctionListItemId),
															new DataParameter("IndustryListItemId", industryListItemId),
															new DataParameter("BusinessTypeListItemId", businessTypeListItemId)
														};

			return base.ExecuteFirst<Interfaces.DataTransferObjects.IComplianceDataSelectDto,
				ComplianceDataSelectDto>(
					"ip_AutoComplianceAnyJobItemsSelect",
					parameters);
		}


		public Interfaces.DataTransferObjects.IComplianceDataSelectDto SelectCompanyComplianceData(int companyId)
		{
			throw new Exception("sproc deleted for future development");
		}

		/// <summary>
		/// Builds the widest query in the class: the include flags and excludeCompliantRecords are
		/// non-nullable bools, so each one is always sent as true or false, while the owner ids,
		/// group, trigger level and date range may be null. The id lists arrive as single strings
		/// and are passed unchanged; their format is left to the procedure.
		/// </summary>
		public Interfaces.DataTransferObjects.IComplianceDataSelectDto SelectManagementComplianceData(int? sourceUserTableId, int? sourceUserRecordId, int? globalComplianceGroupId,
			int? globalSubmissionTriggerLevel, bool includeRequests, string userIdList, bool includeApplications, bool includeLonglist,
			bool includeShortlist, bool includeSubmissions, bool includeInterviews, bool includeJobOffers, bool includePlacements,
			DateTime? fromCreatedDate, DateTime? toCreatedDate, string jobIdList, bool excludeCompliantRecords, string jobFunctionListItemIdList,
			string industryListItemIdList, string businessTypeListItemIdIdList)
		{
			// As in the job lookup, the current user's Id is appended from the static proxy, so
			// the same reliance on a set user applies here.
			IList<IDataParameter> parameters = new List<IDataParameter>
														{
															new DataParameter("SourceUserTableId", sourceUserTableId),
															new DataParameter("SourceUserRecordId", sourceUserRecordId),
															new DataParameter("UserIdList", userIdList),
															new DataParameter("GlobalComplianceGroupId", globalComplianceGroupId),
															new DataParameter("GlobalSubmissionTriggerLevel", globalSubmissionTriggerLevel),
															new DataParameter("IncludeRequests", includeRequests),
															new DataParameter("IncludeApplications", includeApplications),
															new DataParameter("IncludeShortlist", includeShortlist),
															new DataParameter("IncludeLonglist", includeLonglist),
															new DataParameter("IncludeSubmissions", includeSubmissions),
															new DataParameter("IncludeInterviews", includeInterviews),
															new DataParameter("IncludeJobOffers", includeJobOffers),
															new DataParameter("IncludePlacements", includePlacements),
															new DataParameter("FromCreatedDate", fromCreatedDate),
															new DataParameter("ToCreatedDate", toCreatedDate),
															new DataParameter("JobIdList", jobIdList),
															new DataParameter("ExcludeCompliantRecords", excludeCompliantRecords),
															new DataParameter("JobFunctionListItemIdList", jobFunctionListItemIdList),
															new DataParameter("IndustryListItemIdList", industryListItemIdList),
															new DataParameter("BusinessTypeListItemIdIdList", businessTypeListItemIdIdList),
															new DataParameter("UserId", Ixledor.Common.BusinessObjects.StaticUserProxy.UserProxy.User.Id)
														};

			return base.ExecuteFirst<Interfaces.DataTransferObjects.IComplianceDataSelectDto,
				ComplianceDataSelectDto>(
					"ip_ComplianceForManagementDataSelect",
					parameters);
		}

		/// <summary>
		/// Returns one result for a person through ComplianceForPersonSelectDto rather than the
		/// select DTO used above; the job, job function, work type and date bounds are all optional
		/// filters sent as nullable values.
		/// </summary>
		public Interfaces.DataTransferObjects.IComplianceForPersonSelectDto GetComplianceResultForPerson(int personId, int? globalGroupId, int? jobId,
			int? jobFunctionListItemId, int? targetWorkType, DateTime? dateFrom, DateTime? dateTo)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
														{
															new DataParameter("PersonId", personId),
															new DataParameter("GlobalGroupId", globalGroupId),
															new DataParameter("JobId", jobId),
															new DataParameter("JobFunctionListItemId", jobFunctionListItemId),
															new DataParameter("TargetWorkType", targetWorkType),
															new DataParameter("DateFrom", dateFrom),
															new DataParameter("DateTo", dateTo)
														};

			return base.ExecuteFirst<Interfaces.DataTransferObjects.IComplianceForPersonSelectDto,
				ComplianceForPersonSelectDto>(
					"ip_ComplianceGetResultForPerson",
					parameters);
		}

		/// <summary>
		/// Uses Execute instead of ExecuteFirst, so the result is a collection of scenario DTOs for
		/// the person rather than a single row mapping.
		/// </summary>
		public ICollection<ICompliancePersonComplianceScenarioSelectDto> GetCurrentComplianceScenariosForPerson(int personId)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
													{
														new DataParameter("PersonId", personId)
													};

			return base.Execute<ICompliancePersonComplianceScenarioSelectDto,
				CompliancePersonComplianceScenarioSelectDto>(
					"ip_ComplianceScenarioCurrentForPersonSelect",
					parameters);
		}

		/// <summary>
		/// Shares the ComplianceForPersonSelectDto mapping with GetComplianceResultForPerson but
		/// returns a collection covering every person named in personIdList, a single string passed
		/// through as is. onlyNonCompliant is a plain bool, so the filter is always sent.
		/// </summary>
		public ICollection<Interfaces.DataTransferObjects.IComplianceForPersonSelectDto> GetComplianceRequirementsForPeople(string personIdList, int? globalComplianceGroupId, bool onlyNonCompliant)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
													{
														new DataParameter("PersonIdList", personIdList),
														new DataParameter("GlobalComplianceGroupId", globalComplianceGroupId),
														new DataParameter("OnlyNonCompliant", onlyNonCompliant)
													};

			return base.Execute<Interfaces.DataTransferObjects.IComplianceForPersonSelectDto,
				ComplianceForPersonSelectDto>(
					"ip_ComplianceRequiredDataSelect",
					parameters);
		}

		/// <summary>
		/// Answers a yes/no question through ExecuteScalar&lt;bool&gt;, which turns the procedure's
		/// single returned value into the bool result; all six filters are nullable, so any subset
		/// of them can be left null.
		/// </summary>
		public bool HasComplianceForEntity(int? parentTableId, int? parentRecordId, int? globalParentRecordId, int? jobFunctionListItemId, byte? complianceWorkType, int? requiredCompliantLevel)
		{
			IList<IDataParameter> parameters = new List<IDataParameter>
													{
														new DataParameter("ParentTableId", parentTableId),
														new DataParameter("ParentRecordId", parentRecordId),
														new DataParameter("GlobalParentRecordId", globalParentRecordId),
														new DataParameter("JobFunctionListItemId", jobFunctionListItemId),
														new DataParameter("ComplianceWorkType", complianceWorkType),
														new DataParameter("RequiredCompliantLevel", requiredCompliantLevel)
													};

			return base.ExecuteScalar<bool>(
				"ip_ComplianceHasItemsForEntitySelect",
				parameters);
		}

		#endregion metadata
	}
}
