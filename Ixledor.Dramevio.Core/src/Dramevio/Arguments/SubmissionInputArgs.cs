/*
 * Input for creating or updating a person submission. The status record type and submission level
 * are fixed at construction. The job, person, existing submission, source table, source record and
 * source record id are optional settable context.
 */
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;

namespace Ixledor.Dramevio.Arguments;

public class SubmissionInputArgs
{

	public SubmissionInputArgs(DramevioListItemRecordType statusRecordType, PersonSubmissionLevelRecordType submissionLevel)
	{
		StatusRecordType = statusRecordType;
		SubmissionLevel = submissionLevel;
	}

	public IJob Job { get; set; }
	public IPerson Person { get; set; }
	public PersonSubmissionLevelRecordType SubmissionLevel { get; }
	public IPersonSubmission PersonSubmission { get; set; }
	public DramevioTableId SourceTaleId { get; set; }
	public DramevioListItemRecordType StatusRecordType { get; }
	public IBaseMainRecord SourceRecord { get; set; }
	public int? SourceRecordId { get; set; }

}
