/*
 * Holds one split-fee record: a person, a source and a recipient, each given as a table id plus
 * record id pair, a decimal Value with its int ValueType, and a reason.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
	public class SplitFeeDto : CommonDataTransferObject, ISplitFeeDto
	{
		public int PersonId { get; set; }

		public int SourceTableId { get; set; }

		public int SourceRecordId { get; set; }

		public int RecipientTableId { get; set; }

		public int RecipientRecordId { get; set; }

		public decimal Value { get; set; }

		public int ValueType { get; set; }

		public string Reason { get; set; }
	}
}
