using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects
{
    public interface IJobDescription : ICommonBusinessObject, IBusinessObjectXElementRow
    {
            /// <summary>
        /// Gets or sets the JobId value.
        /// </summary>
        int JobId { get; set; }
        /// <summary>
        /// Gets or sets the Title value.
        /// </summary>
        string Title { get; set; }
        /// <summary>
        /// Gets or sets the plain text version of the the job description - used in e.g. plain text CVs.
        /// </summary>
        string TextPlain { get; set; }
        /// <summary>
        /// Gets or sets the html verison of the job description.
        /// </summary>
        string TextHtml { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether PostToWeb
        /// </summary>
        bool IsPostToWeb { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether OkToPostToWeb
        /// </summary>
        bool IsOkToPostToWeb { get; set; }
        int? LanguageId { get; set; }
        int? SignedOffByUserId { get; set; }
}
}
