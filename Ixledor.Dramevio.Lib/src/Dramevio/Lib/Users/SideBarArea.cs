namespace Ixledor.Dramevio.Lib.Users
{
	public enum SideBarArea
	{
		Diary = 0
	}
}
