/*
 * Holds a count for one submission level record type, with no logic of its own.
 */
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Lib.Jobs;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class PersonSubmissionLevelStatistics : IPersonSubmissionLevelStatistics
    {
        public PersonSubmissionLevelRecordType RecordType { get; set; }
        public int Count { get; set; }
    }
}
