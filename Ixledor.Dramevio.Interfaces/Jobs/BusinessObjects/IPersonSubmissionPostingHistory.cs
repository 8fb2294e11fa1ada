using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using System;

namespace Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects
{
    public interface IPersonSubmissionPostingHistory : ICommonBusinessObject
    {
            int PersonSubmissionId { get; set; }
        /// <summary>
        /// GetLatestPostingHistory in PersonSubmissionData compares this status by its ordering, so
        /// the order of the enum values matters.
        /// </summary>
        SubmissionPostingStatus Status { get; set; }
        DateTime? PostedDateTime { get; set; }
        int PostedByUserId { get; set; }
        PersonSubmissionLevelMethod SendMethod { get; set; }
        int? MainRecipientCompanyContactId { get; set; }
        DramevioTableId TargetTableId { get; set; }
        PersonSubmissionPostingType PostingType { get; set; }
}
}
