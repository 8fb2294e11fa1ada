namespace Ixledor.Dramevio.Lib.Common
{
	public enum HighestLevelStatusIndicator
	{
		/// <summary>
		/// None is 0, neither Active nor Inactive.
		/// </summary>
		None = 0,
		Active = 1,
		Inactive = 2,
		Draft = 3,
		Complete = 4
	}
}
