using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects
{
    public interface IPersonSubmissionAgreement : ICommonBusinessObject
    {
            /// <summary>
        /// Stores the integer id of the person posting/verbal confirmation source  (e.g. Dramevio PC, Email Agreement, CC Agreement).
        /// </summary>
        PersonSubmissionAgreementSource AgreementSource { get; set; }
        /// <summary>
        /// Gets or sets the agreement status.
        /// </summary>
        PersonSubmissionAgreementStatus AgreementStatus { get; set; }
        /// <summary>
        /// Gets or sets the document file id.
        /// </summary>
        int? DocumentFileId { get; set; }
        /// <summary>
        /// Gets or sets the submission table id.
        /// </summary>
        int PersonSubmissionId { get; set; }
        /// <summary>
        /// Gets or sets the comment.
        /// </summary>
        string Comment { get; set; }
        /// <summary>
        /// Gets or sets a flag to determine if this agrement is the current agreement for a submission.
        /// </summary>
        bool IsCurrent { get; set; }
}
}
