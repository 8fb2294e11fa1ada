namespace Ixledor.Dramevio.Lib.Common
{
	public enum RecruitmentExclusionStatus
	{
		None = 0,
		Normal = 1,
		Included = 2
	}
}
