/*
 * Names the areas a search can cover, with aliases for two.
 */
namespace Ixledor.Dramevio.Lib.Common
{
	public enum DramevioSearchArea
	{
		None,
		Applicant,
		Company,
		Contact,
		Job,
		Placement,
		Comment,
		Attachment,
		Appointment,
		Person = Applicant,
		Document = Attachment,
		/// <summary>
		/// Explicit 9 is needed because after Document, which is 7, the next implicit value would
		/// be 8 and collide with Appointment.
		/// </summary>
		Opportunity = 9,
		QuickSearch = 10,
		Account = 11,
		Allocation = 12,
		Shortlist = 13
	}
}
