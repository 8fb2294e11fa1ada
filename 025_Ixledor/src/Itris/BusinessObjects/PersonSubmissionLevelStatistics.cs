using Ixledor.Itris.Interfaces.Jobs.BusinessObjects;
using Ixledor.Itris.Lib.Jobs;

namespace Ixledor.Itris.BusinessObjects
{
    /// <summary>
    /// A count of submission levels for one record type.
    /// </summary>
    public class PersonSubmissionLevelStatistics : IPersonSubmissionLevelStatistics
    {
        public PersonSubmissionLevelRecordType RecordType { get; set; }
        public int Count { get; set; }
    }
}
