using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System.Net.Mail;
using Ixledor.Common.Lib.Attributes;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Infrastructure.Net;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// EmailLookupData
    /// </summary>
    public class EmailLookupData : IEmailLookupData
    {
        private string _domain;

        /// <summary>
        /// CompanyId
        /// </summary>
        public int? CompanyId { get; set; }

        /// <summary>
        /// CompanyContactId
        /// </summary>
        public int? CompanyContactId { get; set; }

        /// <summary>
        /// CompanyName
        /// </summary>
        public string CompanyName { get; set; }

        /// <summary>
        /// Domain
        /// </summary>
        public string Domain
        {
            get
            {
                // Parsed once and cached. A missing or non-email address leaves the cache null, so
                // it is retried on every read.
                if (_domain == null && EmailAddress.IsEmail())
                {
                    // The host is lowercased so that domains match whatever case the address was
                    // typed in.
                    _domain = new MailAddressWrapper(EmailAddress).MailAddress?.Host.ToLowerInvariant();
                }

                // The cache is never cleared, so changing EmailAddress after the first successful
                // read still returns the old domain.
                return _domain;
            }
        }

        /// <summary>
        /// EmailAddress
        /// </summary>
        public string EmailAddress { get; set; }

        /// <summary>
        /// RecordImagePermissionGroup
        /// </summary>
        [DataAdaptor(DtoType = typeof(Ixledor.Dramevio.DataTransferObjects.RecordImageDtoConvertible))]
        public RecordImagePermissionGroup RecordImagePermissionGroup { get; set; }

        /// <summary>
        /// IsMatched
        /// </summary>
        public bool IsMatched { get; set; }

        /// <summary>
        /// JobTitle
        /// </summary>
        public string JobTitle { get; set; }

        /// <summary>
        /// PersonId
        /// </summary>
        public int? PersonId { get; set; }

        /// <summary>
        /// PersonTitle
        /// </summary>
        public string PersonTitle { get; set; }

        /// <summary>
        /// PersonFirstName
        /// </summary>
        public string PersonFirstName { get; set; }

        /// <summary>
        /// PersonMiddleName
        /// </summary>
        public string PersonMiddleName { get; set; }

        /// <summary>
        /// PersonLastName
        /// </summary>
        public string PersonLastName { get; set; }

        /// <summary>
        /// UserId
        /// </summary>
        public int? UserId { get; set; }

        /// <summary>
        /// AccessUserGroupId
        /// </summary>
        public int? AccessUserGroupId { get; set; }
    }
}
