/*
 * Numbers the sections that can appear under a main record, from comments to the applicant inbox,
 * with zero for none.
 */
namespace Ixledor.Dramevio.Lib.Common
{
	public enum DramevioMainRecordSection
	{
		None = 0,
		Comments = 1,
		Placements = 2,
		UserFields = 3,
		MarketedCv = 4,
		Applications = 5,
		LongList = 6,
		ShortList = 7,
		CvSubmission = 8,
		Interview = 9,
		JobOffer = 10,
		PrePlacement = 11,
		RecordAssignee = 12,
		SplitFee = 13,
		OrganisationChart = 14,
		Expenses = 15,
		Timesheets = 16,
		RecordGroup = 17,
        ApplicantInbox = 18,
    }
}
