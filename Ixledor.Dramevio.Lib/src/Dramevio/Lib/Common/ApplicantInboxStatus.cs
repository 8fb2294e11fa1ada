namespace Ixledor.Dramevio.Lib.Common
{
	/// <summary>
	/// Represents the status of an applicant inbox record which groups
	/// unprocessed applicant inbox records by origin/document batch.
	/// </summary>
	public enum ApplicantInboxStatus
	{
		/// <summary>
		/// The status indicating that the user has not used or applied any 
		/// processing actions to applicant inbox records.
		/// </summary>
		Open = 0,

		/// <summary>
		/// The status indicating that the user has used or applied processing 
		/// actions to one or more applicant inbox records.
		/// </summary>
		Processing = 1,

		/// <summary>
		/// The status indicating that this applicant inbox record group is complete -
		/// because all unprocessed applicant inbox records were used to insert new
		/// applicants.
		/// </summary>
		CompleteInsert = 2,

		/// <summary>
		/// The status indicating that this applicant inbox is no longer to be used
		/// because the user indicated to ignore and remove the applicant inbox 
		/// record group.
		/// </summary>
		Ignore = 3,

		/// <summary>
		/// The status indicating that this applicant inbox is complete -
		/// because all unprocessed applicant inbox records were used to update
		/// existing applicants.
		/// </summary>
		CompleteUpdate = 4
	}
}
