namespace Ixledor.Dramevio.Lib.Common
{
	public enum IncomeReportIncomeItemType
	{
		/// <summary>
		/// PlacementCharge is 0 and so is the default item type.
		/// </summary>
		PlacementCharge = 0,
		Retainer = 1
	}
}
