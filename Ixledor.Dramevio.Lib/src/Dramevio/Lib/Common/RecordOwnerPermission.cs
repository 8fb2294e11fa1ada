namespace Ixledor.Dramevio.Lib.Common
{
	public enum RecordOwnerPermission
	{
		MyCompany = 0
	}
}
