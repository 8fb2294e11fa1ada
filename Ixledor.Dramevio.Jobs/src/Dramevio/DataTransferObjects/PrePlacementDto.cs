/*
 * Carries one pre-placement record on top of CommonDataTransferObject, with no logic of its own.
 * It holds the job, person, optional placement link, dates, status, employment type, likelihood
 * and notes.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
	using System;

	using Ixledor.Common.DataTransferObjects;
	using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

	/// <summary>
	/// A class which represents the DataTransferObject for entities of type PrePlacement.
	/// </summary>
	public class PrePlacementDto : CommonDataTransferObject, IPrePlacementDto
	{
		#region IPrePlacementDto Members

		public int JobId { get; set; }

		public Nullable<int> PlacementId { get; set; }

		public int PersonId { get; set; }

		public string JobTitle { get; set; }

		public Nullable<DateTime> StartDate { get; set; }

		public Nullable<DateTime> EndDate { get; set; }

		public int StatusListItemId { get; set; }

		public Nullable<byte> EmploymentType { get; set; }

		/// <summary>
		/// Liklihood is a non-nullable decimal, so an unset value reads as 0. The Likelihood on
		/// PersonSubmissionLevelSelectDto is nullable, so mapping between them needs a null case.
		/// </summary>
		public decimal Liklihood { get; set; }

		public string Notes { get; set; }

		#endregion
	}
}
