namespace Ixledor.Dramevio.Lib.Common
{
	public enum PlacementFeeType
	{
		Scale = 0,
		FlatFee = 1,
		FixedFee = 2,
		PercentageValue = 3,
		StaticValue = 4,
		PercentageScaled = 5
	}
}
