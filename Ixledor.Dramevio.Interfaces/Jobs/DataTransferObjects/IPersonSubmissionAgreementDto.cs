using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface IPersonSubmissionAgreementDto : ICommonDataTransferObject
    {
            /// <summary>
        /// Gets or sets a value representing the PersonSubmissionAgreement Source
        /// </summary>
        byte AgreementSource { get; set; }
        /// <summary>
        /// Gets or sets a value representing the PersonSubmission Identifier
        /// </summary>
        int PersonSubmissionId { get; set; }
        /// <summary>
        /// Gets or sets a value representing a Comment associated with the PersonSubmissionAgreement
        /// </summary>
        string Comment { get; set; }
        /// <summary>
        /// Gets or sets a value representing the PersonSubmissionAgreement Status
        /// </summary>
        byte AgreementStatus { get; set; }
        /// <summary>
        /// Gets or sets a value indicating if the PersonSubmissionAgreement is the current selection
        /// </summary>
        bool IsCurrent { get; set; }
}
}
