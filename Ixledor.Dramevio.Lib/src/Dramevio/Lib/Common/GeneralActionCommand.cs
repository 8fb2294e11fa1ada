namespace Ixledor.Dramevio.Lib.Common
{
	public enum GeneralActionCommand
	{
		/// <summary>
		/// Expand is 0, the only command and the default.
		/// </summary>
		Expand = 0 
	}
}
