using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// An applicant submitted to a job, with the email address a job email goes to.
    /// </summary>
    public class SubmissionEmailApplicant : ISubmissionEmailApplicant
    {
        public int PersonId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public PersonSubmissionLevelRecordType SubmissionLevel { get; set; }
        public bool IsActive { get; set; }
        public int StatusListItemId { get; set; }
        public string StatusName { get; set; }
        public string EmailAddress { get; set; }
        public string Notes { get; set; }
        public PlacementCalculatedStatus PlacementStatus { get; set; }
    }
}
