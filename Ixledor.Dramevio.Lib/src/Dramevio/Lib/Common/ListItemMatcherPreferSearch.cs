namespace Ixledor.Dramevio.Lib.Common
{
	public enum ListItemMatcherPreferSearch
	{
		ExactOnly = 0
	}
}
