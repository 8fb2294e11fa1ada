/*
 * A read model for one compliance assignment scenario. It inherits the scenario's own fields
 * (person, assigned user, placement, job, job function, request, notes, completion and priority)
 * and adds values read alongside them: first and last names for the assigned, requesting and
 * target users and for the person, the job title, start and end dates, the company name, and
 * identifiers for the person's and the company's image documents. It has no logic, and every added
 * property is a plain auto-property that stays null until a caller sets it.
 */
using System;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.Compliance.DataTransferObjects
{
	// ReSharper disable ConditionIsAlwaysTrueOrFalse
	/// <summary>
	///     Generated Data Transfer Class for ComplianceAssignmentScenario - Please do not modify
	/// </summary>
	public class ComplianceAssignmentScenarioSelectDto : ComplianceAssignmentScenarioDto, IComplianceAssignmentScenarioSelectDto
	{
		#region Public Properties

		public string AssignedUserFirstName { get; set; }

		public string AssignedUserLastName { get; set; }

		public string RequestedUserFirstName { get; set; }

		public string RequestedUserLastName { get; set; }

		/// <summary>
		/// TargetUserId is nullable, unlike the inherited AssignedUserId, so a row may have no
		/// target user.
		/// </summary>
		public int? TargetUserId { get; set; }

		public string TargetUserFirstName { get; set; }

		public string TargetUserLastName { get; set; }

		public string JobTitle { get; set; }

		public DateTime? StartDate { get; set; }

		public DateTime? EndDate { get; set; }

		public int? CompanyId { get; set; }

		public string CompanyName { get; set; }

		public DateTime? RequestedDateTime { get; set; }

		public string PersonFirstName { get; set; }

		public string PersonLastName { get; set; }

		public DateTime? ImageDateTime { get; set; }

		public int? ImageDocumentFileId { get; set; }

		public int? ImageDocumentId { get; set; }

		public int? ImageRecordId { get; set; }

		public int? ImageTableId { get; set; }

		public int? ImagePermissionGroupId { get; set; }

		public DateTime? CompanyImageDateTime { get; set; }

		public int? CompanyImageDocumentFileId { get; set; }

		public int? CompanyImageDocumentId { get; set; }

		public int? CompanyImageRecordId { get; set; }

		public int? CompanyImageTableId { get; set; }

		public int? CompanyImagePermissionGroupId { get; set; }

		#endregion Public Properties
	}
	// ReSharper restore ConditionIsAlwaysTrueOrFalse
}
