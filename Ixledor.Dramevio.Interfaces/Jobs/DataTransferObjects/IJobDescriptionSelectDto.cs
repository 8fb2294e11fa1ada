using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface IJobDescriptionSelectDto : IJobDescriptionDto
    {
        string SignedOffByUserFirstName { get; set; }
        string SignedOffByUserLastName { get; set; }
        /// <summary>
        /// DocumentCount is an int, so a description with no documents reads as zero rather than
        /// null.
        /// </summary>
        int DocumentCount { get; set; }
        string DocumentName { get; set; }
        string DocumentFileName { get; set; }
        /// <summary>
        /// Null when no document file is linked; the document name fields are then expected to be
        /// empty.
        /// </summary>
        int? DocumentFileId { get; set; }
}
}
