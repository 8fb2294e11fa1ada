/*
 * Returns the ids produced by a submission marketing insert. All four ids are nullable, so a null
 * id means that key was never assigned.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
	using System;

	using Ixledor.Common.DataTransferObjects;
	using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;

	public class SubmissionMarketingInsertResult : CommonDataTransferObject, ISubmissionMarketingInsertResult
	{
		#region ISubmissionMarketingInsertResult

		public Nullable<int> PersonSubmissionId { get; set; }

		public Nullable<int> PersonSubmissionLevelId { get; set; }

		public Nullable<int> PersonSubmissionPostingHistoryId { get; set; }

		public Nullable<int> DocumentRecordLinkId { get; set; }

		#endregion
	}
}
