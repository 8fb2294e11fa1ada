using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface IPersonSubmissionPostingHistorySelectDto : ICommonDataTransferObject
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
        string ContactTitle { get; set; }
        string ContactFirstName { get; set; }
        string ContactMiddleName { get; set; }
        string ContactLastName { get; set; }
        /// <summary>
        /// Names of the user given by PostedByUserId.
        /// </summary>
        string PostedByFirstName { get; set; }
        string PostedByLastName { get; set; }
        int TargetTableId { get; set; }
        byte PostingType { get; set; }
}
}
