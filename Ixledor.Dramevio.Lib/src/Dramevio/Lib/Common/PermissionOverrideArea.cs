namespace Ixledor.Dramevio.Lib.Common
{
	public enum PermissionOverrideArea
	{
		NotDefined = 0
	}
}
