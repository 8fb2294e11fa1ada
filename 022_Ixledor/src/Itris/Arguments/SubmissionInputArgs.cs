using Ixledor.Itris.Interfaces.Common.BusinessObjects;
using Ixledor.Itris.Interfaces.Jobs.BusinessObjects;
using Ixledor.Itris.Lib.Common;
using Ixledor.Itris.Lib.Jobs;

namespace Ixledor.Itris.Arguments;

/// <summary>
/// Submission level and status record type are fixed at construction; all other values may be set
/// later.
/// </summary>
public class SubmissionInputArgs
{

	public SubmissionInputArgs(ItrisListItemRecordType statusRecordType, PersonSubmissionLevelRecordType submissionLevel)
	{
		StatusRecordType = statusRecordType;
		SubmissionLevel = submissionLevel;
	}

	public IJob Job { get; set; }
	public IPerson Person { get; set; }
	public PersonSubmissionLevelRecordType SubmissionLevel { get; }
	public IPersonSubmission PersonSubmission { get; set; }
	public ItrisTableId SourceTaleId { get; set; }
	public ItrisListItemRecordType StatusRecordType { get; }
	public IBaseMainRecord SourceRecord { get; set; }
	/// <summary>
	/// Nullable, so a missing source record id can be told apart from zero.
	/// </summary>
	public int? SourceRecordId { get; set; }

}
