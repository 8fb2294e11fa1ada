namespace Ixledor.Dramevio.Lib.Jobs
{
	public enum JobType
	{
		Retained = 0,
		Perm = 1,
		Recruitment = 2,
		PlacementWithVacancy = 3
	}
}
