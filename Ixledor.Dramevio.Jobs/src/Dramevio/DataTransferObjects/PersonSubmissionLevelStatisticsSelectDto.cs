/*
 * Pairs a byte record-type code with an int count. Neither value is checked, and an unset Count
 * reads as 0.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
	using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

	public class PersonSubmissionLevelStatisticsSelectDto : IPersonSubmissionLevelStatisticsSelectDto
	{
		#region IPersonSubmissionLevelStatisticsSelectDto Members

		public byte RecordType { get; set; }

		public int Count { get; set; }

		#endregion IPersonSubmissionLevelStatisticsSelectDto Members
	}
}
