namespace Ixledor.Dramevio.Lib.Common
{
	public enum UserFilterMultiOption
	{
		None = 0,
		MyItems = 1,
		MyTeam = 2,
		Everyone = 3,
		Custom = 4
	}
}
