namespace Ixledor.Dramevio.Lib.Common
{
	public enum BookingRateValidationResult
	{
		/// <summary>
		/// Ok is 0 and the default. Each non-zero value names a specific conflict with a
		/// neighbouring rate.
		/// </summary>
		Ok = 0,

		StartsBeforeRecord = 1, // block out rate from long ago until next rate, with no previous rate

		EndsAfterRecord = 2, // block out rate from prev to a long time in the future, with no next rate

		BlocksOutPriorRate = 3, // prev exists and next is long time in future

		BlocksOutNextRate = 4, // next exists and prev is long time ago

		StartDateOverlapsPrior = 5, // starts before previous ends

		EndDateOverlapsNext = 6, // ends before next starts
	}
}
