/*
 * Change kinds numbered 0 to 18. IntroducedBy is 18 while Owner resets to 15, so Resourcer is 16,
 * SubmittedBy is 17, and no value repeats.
 */
namespace Ixledor.Dramevio.Lib.Common
{
	public enum ChangeTrackingLogChangeType
	{
		Undefined,
		AccessGroup,
		LastContacted,
		Status,
		Remuneration,
		Type,
		Category,
		Availability,
		MarketingPreferences,
		Brand,
		StartDate,
		EndDate,
		Size,
		Department,
		WorkingFor,
		IntroducedBy = 18,
		Owner = 15,
		Resourcer,
		SubmittedBy,
		None = Undefined
	}
}
