/*
 * Pairs a table and a submission level with a flag that says whether that combination is visible.
 */
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;

namespace Ixledor.Dramevio.BusinessObjects
{
	public class RecordCardVisibility
	{
		public DramevioTableId TableId { get; set; }
		public PersonSubmissionLevelRecordType SubmissionLevel { get; set; }
		public bool IsVisible { get; set; }
	}
}
