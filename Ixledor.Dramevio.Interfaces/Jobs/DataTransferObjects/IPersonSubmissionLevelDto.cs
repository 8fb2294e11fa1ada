using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface IPersonSubmissionLevelDto : ICommonDataTransferObject
    {
            /// <summary>
        /// Gets or sets a value representing a Person Submission Identifier
        /// </summary>
        int PersonSubmissionId { get; set; }
        /// <summary>
        /// Gets or sets the record type of the level
        /// </summary>
        byte RecordType { get; set; }
        /// <summary>
        /// Gets or sets a value representing the Confidence Level Identifier
        /// </summary>
        int? StatusListItemId { get; set; }
        /// <summary>
        /// Gets or sets a value representing a Note for the Confidence Level
        /// </summary>
        string Notes { get; set; }
}
}
