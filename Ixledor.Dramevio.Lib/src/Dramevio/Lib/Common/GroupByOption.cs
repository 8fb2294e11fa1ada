namespace Ixledor.Dramevio.Lib.Common
{
	public enum GroupByOption
	{
		/// <summary>
		/// Users is 0, so an unset option reads as Users.
		/// </summary>
		Users = 0,
		Teams = 1,
		User = Users,
		Team = Teams
	}
}
