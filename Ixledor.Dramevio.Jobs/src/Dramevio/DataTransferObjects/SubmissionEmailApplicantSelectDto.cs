/*
 * Describes one applicant row for a submission email, holding name, email address, notes, status,
 * placement status, submission level and a selection flag. Every member is a plain auto-property.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
	using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

	public class SubmissionEmailApplicantSelectDto : ISubmissionEmailApplicantSelectDto
	{
		#region ISubmissionEmailApplicantSelectDto Members

		public string FirstName { get; set; }

		public string LastName { get; set; }

		/// <summary>
		/// IsSelected and IsActive default to false, so a new instance starts unselected and
		/// inactive until assigned.
		/// </summary>
		public bool IsSelected { get; set; }

		public int PersonId { get; set; }

		public byte SubmissionLevel { get; set; }

		public bool IsActive { get; set; }

		public int StatusListItemId { get; set; }

		public string StatusName { get; set; }

		public string EmailAddress { get; set; }

		public string Notes { get; set; }

		public byte PlacementStatus { get; set; }

		#endregion ISubmissionEmailApplicantSelectDto Members
	}
}
