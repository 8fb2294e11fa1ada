namespace Ixledor.Dramevio.Lib.Common
{
	/// <summary>
	/// The state of a three-state option, sent to the database as its number.
	/// </summary>
	public enum ThreeStateCheck
	{
	}
}
