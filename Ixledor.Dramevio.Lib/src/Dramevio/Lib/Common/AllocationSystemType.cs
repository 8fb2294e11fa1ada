namespace Ixledor.Dramevio.Lib.Common
{
	public enum AllocationSystemType
	{
		Undefined = 0
	}
}
