using Ixledor.Common.Lib.Enums;

namespace Ixledor.Dramevio.Lib.Common
{
	/// <summary>
	/// The permission set levels that user field permissions are compared with: Update level or
	/// higher (modify) may remove user field values.
	/// </summary>
	public static class PermissionLevelEnum
	{
		public const PermissionSetLevel Update = PermissionSetLevel.Modify;
	}
}
