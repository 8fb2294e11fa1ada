namespace Ixledor.Itris.Lib.Common
{
	/// <summary>
	/// Implicit values 0 to 2; Small is the default, since it is zero.
	/// </summary>
	public enum ItrisSizes
	{
		Small,
		Medium,
		Large,
	}
}
