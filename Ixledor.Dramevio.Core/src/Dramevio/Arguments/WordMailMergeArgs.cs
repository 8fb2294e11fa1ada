/*
 * Collects the record ids and output settings for a mail merge and gathers its per-record results.
 * AddRecordId appends to a list created in the constructor. Results start out null.
 */
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Documents;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Arguments;

public class WordMailMergeArgs : IWordMailMergeArgs
{

	public WordMailMergeArgs()
	{
		RecordIdList = new List<int>();
	}

	public DramevioTableId TableId { get; set; }
	public IList<int> RecordIdList { get; }
	public string OutputPath { get; set; }

	public IList<ITableRecordId> MailMergeResult { get; private set; }
	public int DocumentFileId { get; set; }
	public DocumentType RecordType { get; set; }

	public void AddRecordId(int recordId)
	{
		RecordIdList.Add(recordId);
	}

	/// <summary>
	/// Creates the result list on the first call, so MailMergeResult stays null until a result is
	/// added and readers must check for null. The document path goes in the entry's Name field.
	/// </summary>
	public void AddMailMergeResult(int recordId, string documentPath)
	{
		if (MailMergeResult == null)
		{
			MailMergeResult = new List<ITableRecordId>();
		}
		MailMergeResult.Add(new TableRecordId
		{
			RecordId = recordId,
			Name = documentPath
		});
	}

}
