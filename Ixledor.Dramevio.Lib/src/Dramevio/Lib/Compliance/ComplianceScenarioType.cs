namespace Ixledor.Dramevio.Lib.Compliance
{
	public enum ComplianceScenarioType
	{
		Undefined = 0,
		ComplianceRequest = 1,
		Placement = 2,
		ListOfAttributes = 3,
		JobFunction = 4,
		Request = 5,
		Company = 6,
		Job = 7,
		Global = 8
	}
}
