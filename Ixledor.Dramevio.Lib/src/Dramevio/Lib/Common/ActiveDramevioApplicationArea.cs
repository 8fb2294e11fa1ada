/*
 * Application areas with implicit values 0 to 6, so reordering the members changes their numbers.
 */
namespace Ixledor.Dramevio.Lib.Common
{
	public enum ActiveDramevioApplicationArea
	{
		NewApplicant,
		NewBusinessContact,
		NewComment,
		NewJob,
		NewCompany,
		NewPlacement,
		EmailSend
	}
}
