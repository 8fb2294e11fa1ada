namespace Ixledor.Itris.Lib.Common
{
	/// <summary>
	/// Implicit values from 0: LeftOne, LeftPage, RightOne, RightPage; the order fixes those
	/// values.
	/// </summary>
	public enum ItrisRunnerPageCommand
	{
		LeftOne,
		LeftPage,
		RightOne,
		RightPage,
	}
}
