namespace Ixledor.Dramevio.Lib.Common
{
	public enum UserEditAccessLevel
	{
		MyCommonEveryone = 0
	}
}
