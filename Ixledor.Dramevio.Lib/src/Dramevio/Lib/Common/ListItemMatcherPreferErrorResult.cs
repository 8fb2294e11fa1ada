namespace Ixledor.Dramevio.Lib.Common
{
	public enum ListItemMatcherPreferErrorResult
	{
		TopResult = 0
	}
}
