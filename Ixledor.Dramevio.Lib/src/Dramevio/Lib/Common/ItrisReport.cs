/*
 * Defines two enums, report groups and report types, each numbered implicitly from None at 0, so
 * inserting a member shifts every later value.
 */
namespace Ixledor.Dramevio.Lib.Common
{
	public enum DramevioReportGroup
	{
		None,
		Company,
		Financial,
		Internal,
		Applicant,
		Job,
		Placement,
		Bespoke,
		Other,
        Kpi
    }

	public enum DramevioReportType
	{
		None,
		Bespoke,
		StartersAndFinishers,
		Interviews,
		Leads,
		JobOffer,
		PersonSubmission,
		Birthday,
		Placement,
		Job,
		BusinessActivity,
		Company,
        UserKpi,
        Awr,
        PlacementStatistics,
        Meeting,
        CvSubmission,
        UserPerformance,
        JobStatistics,
    }
}
