/*
 * Company audit kinds numbered 1 to 7, with 2 unassigned.
 */
namespace Ixledor.Dramevio.Lib.Common
{
	public enum CompanyRecordAuditType
	{
		AccessGroup = 1,
		Status = 3,
		Category = 4,
		Type = 5,
		Size = 6,
		MarketingPreferences = 7
	}
}
