/*
 * Applicant statuses numbered 0 to 6, with None as the zero default.
 */
namespace Ixledor.Dramevio.Lib.Common
{
	public enum ApplicantMainStatus
	{
		None = 0,
		Submitted = 1,
		Interview = 2,
		UnderOffer = 3,
		Inactive = 4,
		Placed = 5,
		ExcludedFromRecruitment = 6
	}
}
