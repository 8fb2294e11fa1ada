using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface IPersonSubmissionPostingHistoryDto : ICommonDataTransferObject
    {
            /// <summary>
        /// One posting of a submission. A submission can have many, each with its own time, sender
        /// and method.
        /// </summary>
        int PersonSubmissionId { get; set; }
        /// <summary>
        /// Null until the posting has actually been sent.
        /// </summary>
        DateTime? PostedDateTime { get; set; }
        int PostedByUserId { get; set; }
        byte SendMethod { get; set; }
        /// <summary>
        /// Null when no single contact is the main recipient.
        /// </summary>
        int? MainRecipientCompanyContactId { get; set; }
        byte Status { get; set; }
        int TargetTableId { get; set; }
        byte PostingType { get; set; }
}
}
