namespace Ixledor.Dramevio.Lib.Compliance
{
	/// <summary>
	/// Stored by number. The types declared between UserField and Group are allowed once per parent
	/// (ComplianceItemManager).
	/// </summary>
	public enum ComplianceRequiredOption
	{
		CustomField = 0,
		Any = 1,
		All = 2,
		CompliantInAll = 3,
		CompliantInMinimumNumber = 4,
		CompliantInMutualExclusive = 5,
		UserField = 6,
		Reference = 7,
		Date = 8,
		Interview = 9,
		Selection = 10,
		Shortlist = 11,
		Proposal = 12,
		PhoneScreen = 13,
		CandidateSelectionList = 14,
		CandidateAssessment = 15,
		CandidateScreen = 16,
		IndustryMenu = 17,
		Group = 18,
		SingleChoice = 19,
		Global = 20
	}
}
