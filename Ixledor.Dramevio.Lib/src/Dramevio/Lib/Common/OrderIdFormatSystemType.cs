namespace Ixledor.Dramevio.Lib.Common
{
	/// <summary>
	/// Stored by number; an order id format system type of zero is invalid (ListItemHelper).
	/// </summary>
	public enum OrderIdFormatSystemType
	{
		Order = 1
	}
}
