namespace Ixledor.Dramevio.Lib.Jobs
{
	public enum WorkType
	{
		None = 0,
		NotSet = 0,
		Unknown = 0,
		Permanent = 1,
		Contract = 2,
		Temporary = 3,
		Agent = 4,
		Free = 5,
		Company = 6,
		Contractor = 7,
		Freelance = 8,
		Daily = 9,
		Placement = 10,
		Temps = 11,
		ConsultantToCustomer = 12,
		ContractToCustomer = 13,
		PermTemp = 14,
		Override = 15,
		Retained = 16,
		Vacancy = 17,
		PermanentFullTime = 18,
		Casual = 19
	}
}
