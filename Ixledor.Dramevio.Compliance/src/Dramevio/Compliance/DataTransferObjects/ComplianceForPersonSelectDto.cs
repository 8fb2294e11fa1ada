/*
 * One compliance result row for a person. It ties the person's name to the request, job, company,
 * placement, job function and target user that the result applies to, and adds the target's dates
 * and display names. It is a plain data holder with no logic.
 */
using Ixledor.Dramevio.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Compliance.DataTransferObjects
{
	// ReSharper disable ConditionIsAlwaysTrueOrFalse
	/// <summary>
	///     Generated Data Transfer Class for ComplianceForPerson - Please do not modify
	/// </summary>
	public class ComplianceForPersonSelectDto : IComplianceForPersonSelectDto
	{
		#region Public Properties

		public int PersonId { get; set; }

		public string PersonFirstName { get; set; }

		public string PersonLastName { get; set; }

		public int SourceTableId { get; set; }

		public int? ComplianceRequestId { get; set; }

		public int? JobId { get; set; }

		public int? CompanyId { get; set; }

		public int? PlacementId { get; set; }

		public int? JobFunctionListItemId { get; set; }

		public int? SubmissionLevel { get; set; }

		public int? TargetUserId { get; set; }

		public System.DateTime? TargetStartDate { get; set; }

		public System.DateTime? TargetEndDate { get; set; }

		/// <summary>
		/// ComplianceResult and MaxCompliantLevel are non-nullable, so a row that never sets them
		/// reads 0, while SubmissionLevel is nullable and stays null.
		/// </summary>
		public int ComplianceResult { get; set; }

		public string TargetUserFirstName { get; set; }

		public string TargetUserLastName { get; set; }

		public string CompanyName { get; set; }

		public string JobTitle { get; set; }

		public int MaxCompliantLevel { get; set; }

		#endregion Public Properties
	}
	// ReSharper restore ConditionIsAlwaysTrueOrFalse
}
