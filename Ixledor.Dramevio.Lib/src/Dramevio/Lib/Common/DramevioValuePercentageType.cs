namespace Ixledor.Dramevio.Lib.Common
{
	public enum DramevioValuePercentageType
	{
		None = 0,
		NotDefined = 0,
		Percentage = 1,
		Value = 2,
		Monetary = 2
	}
}
