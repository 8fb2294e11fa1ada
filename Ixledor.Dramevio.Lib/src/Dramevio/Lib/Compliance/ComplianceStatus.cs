namespace Ixledor.Dramevio.Lib.Compliance
{
	public enum ComplianceStatus
	{
		Informational = 0,
		BypassedVerification = 1,
		NonCompliant = 2,
		Compliant = 3,
		Expired = 4
	}
}
