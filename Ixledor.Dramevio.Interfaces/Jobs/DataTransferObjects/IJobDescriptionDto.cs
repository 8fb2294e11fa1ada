using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface IJobDescriptionDto : ICommonDataTransferObject
    {
            int JobId { get; set; }
        string Title { get; set; }
        /// <summary>
        /// Plain and HTML text are stored side by side, so an edit to one does not update the
        /// other.
        /// </summary>
        string TextPlain { get; set; }
        string TextHtml { get; set; }
        /// <summary>
        /// IsPostToWeb and IsOkToPostToWeb are separate flags, so a description can be marked for
        /// posting without being cleared for it.
        /// </summary>
        bool IsPostToWeb { get; set; }
        bool IsOkToPostToWeb { get; set; }
        int? LanguageId { get; set; }
        /// <summary>
        /// Null means the description has not been signed off.
        /// </summary>
        int? SignedOffByUserId { get; set; }
}
}
