namespace Ixledor.Dramevio.Lib.Common
{
	public enum UserRecordType
	{
		SystemUser = 0,
		User = 1
	}
}
