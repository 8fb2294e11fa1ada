using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface IPersonSubmissionAgreementSelectDto : IPersonSubmissionAgreementDto
    {
        /// <summary>
        /// Gets or sets a value representing the Job Identifier linked to the Person Submission
        /// </summary>
        int JobId { get; set; }
        /// <summary>
        /// Gets or sets a value representing the Person Identifier linked to the Person Submission
        /// </summary>
        int PersonId { get; set; }
        /// <summary>
        /// Gets or sets a value representing the Job Title linked to the Person Submission
        /// </summary>
        string JobTitle { get; set; }
        /// <summary>
        /// Gets or sets a value representing the Person Title of the candidate
        /// </summary>
        string PersonTitle { get; set; }
        /// <summary>
        /// Gets or sets a value representing the Person's First Name
        /// </summary>
        string PersonFirstName { get; set; }
        /// <summary>
        /// Gets or sets a value representing the Person's Middle Name
        /// </summary>
        string PersonMiddleName { get; set; }
        /// <summary>
        /// Gets or sets a value representing the Person's Last Name
        /// </summary>
        string PersonLastName { get; set; }
        /// <summary>
        /// Gets or sets the Count of documents
        /// </summary>
        int DocumentCount { get; set; }
        /// <summary>
        /// Gets or sets the name of the Document
        /// </summary>
        string DocumentName { get; set; }
        /// <summary>
        /// Gets or sets the File name of the Document
        /// </summary>
        string DocumentFileName { get; set; }
        /// <summary>
        /// Gets or sets the File Identifier of the Document
        /// </summary>
        int? DocumentFileId { get; set; }
}
}
