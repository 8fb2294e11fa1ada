using System;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.Compliance.DataTransferObjects
{
	// ReSharper disable ConditionIsAlwaysTrueOrFalse
	/// <summary>
	///     Generated Data Transfer Class for ComplianceAssignmentScenario - Please do not modify
	/// </summary>
	public class ComplianceAssignmentScenarioDto : CommonDataTransferObject, IComplianceAssignmentScenarioDto
	{
		#region Public Properties

		/// <summary>
		/// Person being assessed; required, unlike the optional placement, job and request links.
		/// </summary>
		public int PersonId { get; set; }

		public int AssignedUserId { get; set; }

		/// <summary>
		/// Null when the scenario is not tied to a placement.
		/// </summary>
		public int? PlacementId { get; set; }

		public int? JobId { get; set; }

		public int? JobFunctionListItemId { get; set; }

		public int? ComplianceRequestId { get; set; }

		public string Notes { get; set; }

		/// <summary>
		/// Null while the scenario is still open.
		/// </summary>
		public DateTime? CompletedDateTime { get; set; }

		/// <summary>
		/// A byte field, so valid values run from 0 to 255.
		/// </summary>
		public byte Priority { get; set; }

		#endregion Public Properties
	}
	// ReSharper restore ConditionIsAlwaysTrueOrFalse
}
