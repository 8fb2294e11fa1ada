namespace Ixledor.Dramevio.Lib.Compliance
{
	public enum ComplianceAdminLevel
	{
	}
}
