namespace Ixledor.Dramevio.Lib.Common
{
	public enum ListViewTypes
	{
		Normal = 0
	}
}
