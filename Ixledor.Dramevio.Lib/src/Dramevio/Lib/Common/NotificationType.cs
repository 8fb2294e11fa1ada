namespace Ixledor.Dramevio.Lib.Common
{
	public enum NotificationType
	{
		None = 0
	}
}
