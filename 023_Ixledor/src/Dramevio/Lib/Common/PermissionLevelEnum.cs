namespace Ixledor.Dramevio.Lib.Common
{
	/// <summary>
	/// Compared by number: Update level or higher may remove user field values.
	/// </summary>
	public enum PermissionLevelEnum
	{
		Update = 1
	}
}
