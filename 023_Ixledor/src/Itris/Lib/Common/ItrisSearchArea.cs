namespace Ixledor.Itris.Lib.Common
{
	/// <summary>
	/// Implicit numbering, with None at 0; add new areas only at the end.
	/// </summary>
	public enum ItrisSearchArea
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
	}
}
