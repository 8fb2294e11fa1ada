/*
 * Applicant link confirmation states, with Undetermined as the zero default.
 */
namespace Ixledor.Dramevio.Lib.Common
{
	public enum AgencyApplicantLinkStatus
	{
		Undetermined = 0,
		ConfirmedNewCandidate = 1,
		ConfirmedExistingCandidate = 2
	}
}
