#region Imports

using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Common.Lib.Helpers;

#endregion

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// Class Defines an dramevio Submission Agreement.
    /// </summary>
    public class PersonSubmissionAgreement : CommonBusinessObject, IPersonSubmissionAgreement, IDocumentLinkDetails
    {
        #region Accessors (Public)

        /// <summary>
        /// Stores the integer id of the person posting/verbal confirmation source  (e.g. Dramevio PC, Email Agreement, CC Agreement).
        /// </summary>
        public PersonSubmissionAgreementSource AgreementSource { get; set; }

        /// <summary>
        /// Gets or sets the submission table id.
        /// </summary>
        public int PersonSubmissionId { get; set; }

        /// <summary>
        /// Gets or sets the comment.
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// Gets or sets the agreement status.
        /// </summary>
        public PersonSubmissionAgreementStatus AgreementStatus { get; set; }

        /// <summary>
        /// Gets or sets a flag to determine if this agrement is the current agreement for a submission.
        /// </summary>
        public bool IsCurrent { get; set; }

        /// <summary>
        /// Gets or sets the job id.
        /// </summary>
        public int JobId { get; set; }

        /// <summary>
        /// Gets or sets the person id.
        /// </summary>
        public int PersonId { get; set; }

        /// <summary>
        /// Gets or sets the job title.
        /// </summary>
        public string JobTitle { get; set; }

        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        public string PersonTitle { get; set; }

        /// <summary>
        /// Gets or sets the first name.
        /// </summary>
        public string PersonFirstName { get; set; }

        /// <summary>
        /// Gets or sets the middle name.
        /// </summary>
        public string PersonMiddleName { get; set; }

        /// <summary>
        /// Gets or sets the last name.
        /// </summary>
        public string PersonLastName { get; set; }

        /// <summary>
        /// Gets or sets the document count.
        /// </summary>
        public int DocumentCount { get; set; }

        /// <summary>
        /// Gets or sets the document name.
        /// </summary>
        public string DocumentName { get; set; }

        /// <summary>
        /// Gets or sets the document file name.
        /// </summary>
        public string DocumentFileName { get; set; }

        /// <summary>
        /// Gets or sets the document file id.
        /// </summary>
        public int? DocumentFileId { get; set; }

        /// <summary>
        /// Gets a full applicant name.
        /// </summary>
        public string PersonName => PersonNameHelper.FullName(PersonFirstName, PersonLastName);

        #endregion
    }
}
