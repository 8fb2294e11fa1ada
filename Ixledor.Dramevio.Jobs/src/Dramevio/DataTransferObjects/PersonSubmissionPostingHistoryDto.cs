/*
 * Holds one posting-history entry for a person submission on top of CommonDataTransferObject,
 * using plain auto-properties with no logic.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
	using System;

	using Ixledor.Common.DataTransferObjects;
	using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

	/// <summary>
	/// A class which represents the DataTransferObject for entities of type PersonSubmissionPostingHistory.
	/// </summary>
	public class PersonSubmissionPostingHistoryDto : CommonDataTransferObject, IPersonSubmissionPostingHistoryDto
	{
		public int PersonSubmissionId { get; set; }

		/// <summary>
		/// PostedDateTime and MainRecipientCompanyContactId are the only nullable members. The byte
		/// codes SendMethod, Status and PostingType read as 0 when unset.
		/// </summary>
		public Nullable<DateTime> PostedDateTime { get; set; }

		public int PostedByUserId { get; set; }

		public byte SendMethod { get; set; }

		public Nullable<int> MainRecipientCompanyContactId { get; set; }

		public byte Status { get; set; }

		public int TargetTableId { get; set; }

		public byte PostingType { get; set; }
	}
}
