using Ixledor.Itris.Lib.Common;
using Ixledor.Itris.Lib.Jobs;

namespace Ixledor.Itris.BusinessObjects
{
	/// <summary>
	/// Whether record cards for a table show at a given submission level.
	/// </summary>
	public class RecordCardVisibility
	{
		public ItrisTableId TableId { get; set; }
		public PersonSubmissionLevelRecordType SubmissionLevel { get; set; }
		public bool IsVisible { get; set; }
	}
}
