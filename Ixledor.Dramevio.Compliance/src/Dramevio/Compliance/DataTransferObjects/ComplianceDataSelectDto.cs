/*
 * Holds the data loaded for a compliance check, with one string for each section. The sections
 * cover company, person, placement, job, compliance groups and items, global items, custom fields
 * with their values and documents, submission levels, requests, assignment scenarios, permission
 * overrides and references. It also carries three nullable flags about automatic compliance. It
 * does not derive from CommonDataTransferObject, so it carries only these members.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Compliance.DataTransferObjects
{
	// ReSharper disable ConditionIsAlwaysTrueOrFalse
	/// <summary>
	///     Generated Data Transfer Class for ComplianceData - Please do not modify
	/// </summary>
	public class ComplianceDataSelectDto : IComplianceDataSelectDto
	{
		#region Public Properties

		public string CompanyData { get; set; }

		public string PersonData { get; set; }

		public string PlacementData { get; set; }

		public string JobData { get; set; }

		public string ComplianceGroupData { get; set; }

		public string ComplianceItemData { get; set; }

		public string GlobalComplianceItemData { get; set; }

		public string CustomFieldValueData { get; set; }

		public string SubmissionLevelData { get; set; }

		public string ComplianceRequestData { get; set; }

		public string ComplianceAssignmentScenarioData { get; set; }

		public string PermissionOverrideData { get; set; }

		public string ReferenceData { get; set; }

		public string CustomFieldData { get; set; }

		public string CustomFieldDocumentData { get; set; }

		/// <summary>
		/// These flags are nullable, so null (not supplied) stays distinct from false.
		/// </summary>
		public bool? AnyJobFunctionAutoCompliance { get; set; }

		public bool? AnyIndustryAutoComplianceItems { get; set; }

		public bool? AnyAutoCompliance { get; set; }

		#endregion Public Properties
	}
}
// ReSharper restore ConditionIsAlwaysTrueOrFalse
