namespace Ixledor.Dramevio.Lib.Compliance
{
	public enum ComplianceResult
	{
		Partial = 0,
		NoComplianceItems = 1
	}
}
