/*
 * Verification states; Verified and Complied are aliases of Valid (2), and Started is 3.
 */
namespace Ixledor.Dramevio.Lib.Common
{
	public enum ComplianceVerificationStatus
	{
		None = 0,
		Invalid = 1,
		Valid = 2,
		Verified = Valid,
		Complied = Valid,
		Started = 3
	}
}
