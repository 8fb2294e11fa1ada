using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using System;

namespace Ixledor.Dramevio.Interfaces.BusinessObjects
{
    public interface ISubmissionLevelStatusData
    {
            PersonSubmissionLevelRecordType ThisSubmissionLevel { get; }
        PlacementCalculatedStatus PlacementCalculatedStatus { get; set; }
        SubmissionStatusType SubmissionStatusType { get; }
        string CurrentStatusName { get; set; }
        bool IsPlaced { get; }
        bool IsAssociatedJobOpen { get; set; }
        bool IsProgressed { get; }
        PersonSubmissionLevelRecordType CurrentPersonSubmissionLevelType { get; set; }
        int? CurrentEntityNumber { get; set; }
        string HighestLevelStatusName { get; set; }
        bool IsHighestLevelDraft { get; set; }
}
}
