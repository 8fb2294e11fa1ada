using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface IJobDescriptionSelectDto : ICommonDataTransferObject
    {
            int JobId { get; set; }
        string Title { get; set; }
        /// <summary>
        /// Plain and HTML text are stored side by side, so an edit to one does not update the
        /// other.
        /// </summary>
        string TextPlain { get; set; }
        string TextHtml { get; set; }
        int? LanguageId { get; set; }
        /// <summary>
        /// Null means the description has not been signed off.
        /// </summary>
        int? SignedOffByUserId { get; set; }
        string SignedOffByUserFirstName { get; set; }
        string SignedOffByUserLastName { get; set; }
        /// <summary>
        /// IsPostToWeb and IsOkToPostToWeb are separate flags, so a description can be marked for
        /// posting without being cleared for it.
        /// </summary>
        bool IsPostToWeb { get; set; }
        bool IsOkToPostToWeb { get; set; }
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
