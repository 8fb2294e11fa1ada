namespace Ixledor.Dramevio.Lib.Compliance
{
	/// <summary>
	/// Stored by number and compared by it: every level from Informational up shows a warning
	/// (CompanyCreditCheck); Missing is not the zero value.
	/// </summary>
	public enum CompliantLevel
	{
		None = 0,
		Person = 1,
		Cv = 2,
		Removed = 3,
		Shortlist = 4,
		Indexer = 5,
		Client = 6,
		Job = 7,
		Placement = 8,
		Invoice = 9,
		Bill = 10,
		Paid = 11,
		Compliant = 12,
		Informational = 13,
		FullyCompliantTemporaryOverride = 14,
		Interim = 15,
		Missing = 16,
		NonCompliant = 17
	}
}
