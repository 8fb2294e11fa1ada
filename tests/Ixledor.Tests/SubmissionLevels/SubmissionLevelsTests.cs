using System;
using System.Linq;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Helpers;
using Ixledor.Dramevio.Lib.Jobs;
using Xunit;

namespace Ixledor.Tests.SubmissionLevels
{
    public class SubmissionLevelsTests
    {
        [Fact]
        public void StagesRankThroughThePipelineAndMapToTheirTables()
        {
            var byRank = new[]
            {
                PersonSubmissionLevelRecordType.Placed, PersonSubmissionLevelRecordType.Applied,
                PersonSubmissionLevelRecordType.Undefined, PersonSubmissionLevelRecordType.Marketed,
                PersonSubmissionLevelRecordType.Interview
            }.OrderBy(DramevioEnumConverter.GetSubmissionComparisonLevelValue).ToArray();

            Assert.Equal(new[]
            {
                PersonSubmissionLevelRecordType.Undefined, PersonSubmissionLevelRecordType.Marketed,
                PersonSubmissionLevelRecordType.Applied, PersonSubmissionLevelRecordType.Interview,
                PersonSubmissionLevelRecordType.Placed
            }, byRank);
            Assert.Equal(DramevioTableId.Placement, DramevioEnumConverter.SubmissionLevelToTableId(PersonSubmissionLevelRecordType.Placed));
            Assert.Equal(DramevioMainRecordSection.MarketedCv, DramevioEnumConverter.SubmissionLevelToMainRecordSection(PersonSubmissionLevelRecordType.Marketed));
        }

        [Fact]
        public void StagesWithoutRankOrTableAreRefused()
        {
            Assert.Throws<ArgumentOutOfRangeException>(() => DramevioEnumConverter.GetSubmissionComparisonLevelValue(PersonSubmissionLevelRecordType.Applicant));
            Assert.Throws<ArgumentOutOfRangeException>(() => DramevioEnumConverter.SubmissionLevelToTableId(PersonSubmissionLevelRecordType.Undefined));
        }
    }
}
