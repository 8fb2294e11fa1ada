/*
 * Cover rules numbered 0 to 3; None, DaysFromStart and PlacementInEntirety are aliases of
 * AnyCurrentValue, MinimumDaysAfterStart and EntirePlacement.
 */
namespace Ixledor.Dramevio.Lib.Common
{
	public enum ComplianceItemCoverOption
	{
		AnyCurrentValue = 0,
		RequiredAfterPlacement = 1,
		MinimumDaysAfterStart = 2,
		EntirePlacement = 3,
		None = AnyCurrentValue,
		DaysFromStart = MinimumDaysAfterStart,
		PlacementInEntirety = EntirePlacement
	}
}
