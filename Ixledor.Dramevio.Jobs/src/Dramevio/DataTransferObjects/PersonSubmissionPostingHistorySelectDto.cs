/*
 * Extends PersonSubmissionPostingHistoryDto with keys and name text for the person, company,
 * contact, job and posting user. No member adds logic.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
	using System;

	using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

	public class PersonSubmissionPostingHistorySelectDto : PersonSubmissionPostingHistoryDto, IPersonSubmissionPostingHistorySelectDto
	{
		#region Properties

		public int PersonId { get; set; }
		public int CompanyId { get; set; }
		/// <summary>
		/// CompanyContactId is a plain int here, so an unset contact reads as 0. The inherited
		/// MainRecipientCompanyContactId is nullable and can show absence as null.
		/// </summary>
		public int CompanyContactId { get; set; }
		public Nullable<int> JobId { get; set; }
		public string JobTitle { get; set; }
		public string ContactTitle { get; set; }
		public string ContactFirstName { get; set; }
		public string ContactMiddleName { get; set; }
		public string ContactLastName { get; set; }
		public string CompanyName { get; set; }
		public string PersonFirstName { get; set; }
		public string PersonLastName { get; set; }

		public string PostedByFirstName { get; set; }

		public string PostedByLastName { get; set; }

		#endregion Properties
	}
}
