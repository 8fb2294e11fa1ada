namespace Ixledor.Dramevio.Lib.Common
{
	/// <summary>
	/// Describes the different types of overlap for two date ranges (child and parent)
	/// </summary>
	public enum DateRangesOverlap
	{
		/// <summary>
		/// CoversParent is 0, so an unset value reads as CoversParent.
		/// </summary>
		CoversParent = 0,

		AfterStartBeforeEnd = 1,

		StartAtBeginningOnly = 2,

		EndsAtEndOnly = 3
	}
}
