namespace Ixledor.Dramevio.Lib.Common
{
	public enum UserGroupRecordType
	{
		None = 0,
		Other = 1,
		AccessGroup = 2,
		UserGroup = 3,
		Team = 4,
		Division = 5,
		Department = 6,
		Brand = 7,
		Group = 8
	}
}
