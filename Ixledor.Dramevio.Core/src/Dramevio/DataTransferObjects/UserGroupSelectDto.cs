/*
 * Extends a user group with its user count, default telephone, web address and email, each paired
 * with an optional communication id, plus an address, a post code and document count and file
 * details.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using System;
    using Ixledor.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;

    public partial class UserGroupSelectDto : UserGroupDto, IUserGroupSelectDto, IDocumentLinkDetails
    {
        public int UserCount { get; set; }

        public string DefaultTelephone { get; set; }

        public Nullable<int> DefaultTelephoneCommunicationId { get; set; }

        public string DefaultUrl { get; set; }

        public Nullable<int> DefaultUrlCommunicationId { get; set; }

        public string DefaultEmail { get; set; }

        public Nullable<int> DefaultEmailCommunicationId { get; set; }

        public string Address { get; set; }

        public string PostCode { get; set; }

        /// <summary>
        /// The class also implements IDocumentLinkDetails, so it can be passed wherever that
        /// interface is expected.
        /// </summary>
        public int DocumentCount { get; set; }

        public string DocumentName { get; set; }

        public string DocumentFileName { get; set; }

        /// <summary>
        /// DocumentFileId is nullable, so a group row can carry document names with no file id.
        /// </summary>
        public Nullable<int> DocumentFileId { get; set; }
    }
}
