namespace Ixledor.Dramevio.Lib.Common
{
	public enum LoginControlActionType
	{
		None = 0,
		Undefined = 0,
		NoControl = 1,
		Allowed = 2,
		Blocked = 3,
		AccessTime = 4
	}
}
