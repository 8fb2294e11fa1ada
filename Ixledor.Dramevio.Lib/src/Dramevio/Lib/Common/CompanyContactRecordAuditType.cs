/*
 * Contact audit kinds numbered 31 to 41, a range kept apart from the 1 to 7 used by
 * CompanyRecordAuditType.
 */
namespace Ixledor.Dramevio.Lib.Common
{
	public enum CompanyContactRecordAuditType
	{
		AccessGroup = 31,
		LastContacted = 32,
		Status = 33,
		Category = 34,
		Type = 35,
		Department = 36,
		WorkingFor = 37,
		MarketingPreferences = 38,
		ShortComment = 39,
		IsHiringManager = 40,
		IsInvoiceContact = 41,
	}
}
