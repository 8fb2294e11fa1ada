using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IUserGroupSelectDto : ICommonDataTransferObject, IUserGroupDto
    {
        /// <summary>
        /// Also implements IDocumentLinkDetails, so the Document fields must stay in line with that
        /// interface.
        /// </summary>
        int UserCount { get; set; }
        /// <summary>
        /// Each default contact value travels with the id of its communication record; both are
        /// null when there is none.
        /// </summary>
        string DefaultTelephone { get; set; }
        int? DefaultTelephoneCommunicationId { get; set; }
        string DefaultUrl { get; set; }
        int? DefaultUrlCommunicationId { get; set; }
        string DefaultEmail { get; set; }
        int? DefaultEmailCommunicationId { get; set; }
        string Address { get; set; }
        string PostCode { get; set; }
        int DocumentCount { get; set; }
        string DocumentName { get; set; }
        string DocumentFileName { get; set; }
        /// <summary>
        /// DocumentFileId is nullable; DocumentCount is a plain count set apart from it.
        /// </summary>
        int? DocumentFileId { get; set; }
}
}
