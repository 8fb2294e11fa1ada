/*
 * Adds person and contact name parts, a status name, a company name, an active flag and an image
 * reference group to PrePlacementDto. The result carries display text beside the base keys.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
	using System;

	using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

	/// <summary>
	/// A class which represents the SelectDataTransferObject for entities of type PrePlacement.
	/// </summary>
	public class PrePlacementSelectDto : PrePlacementDto, IPrePlacementSelectDto
	{
		#region IPrePlacementSelectDto Members

		public string PersonTitle { get; set; }
		public string PersonFirstName { get; set; }
		public string PersonMiddleName { get; set; }
		public string PersonLastName { get; set; }

		public string StatusName { get; set; }

		public string CompanyName { get; set; }

		public string ContactTitle { get; set; }
		public string ContactFirstName { get; set; }
		public string ContactMiddleName { get; set; }
		public string ContactLastName { get; set; }

		/// <summary>
		/// IsActive defaults to false, so an instance reports inactive until it is assigned.
		/// </summary>
		public bool IsActive { get; set; }

		/// <summary>
		/// The six image members are all nullable and follow the same shape as the image groups in
		/// the submission select classes.
		/// </summary>
		public Nullable<DateTime> ImageDateTime { get; set; }
		public Nullable<int> ImageDocumentFileId { get; set; }
		public Nullable<int> ImageDocumentId { get; set; }
		public Nullable<int> ImageRecordId { get; set; }
		public Nullable<int> ImageTableId { get; set; }
		public Nullable<int> ImagePermissionGroupId { get; set; }

		#endregion IPrePlacementSelectDto Members
	}
}
