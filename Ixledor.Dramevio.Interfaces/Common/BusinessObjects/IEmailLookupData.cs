using System;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IEmailLookupData
    {
            /// <summary>
        /// IsMatched
        /// </summary>
        bool IsMatched { get; set; }
        /// <summary>
        /// UserId
        /// </summary>
        int? UserId { get; set; }
        /// <summary>
        /// PersonId
        /// </summary>
        int? PersonId { get; set; }
        /// <summary>
        /// CompanyId
        /// </summary>
        int? CompanyId { get; set; }
        /// <summary>
        /// EmailAddress
        /// </summary>
        string EmailAddress { get; set; }
        /// <summary>
        /// CompanyName
        /// </summary>
        string CompanyName { get; set; }
        /// <summary>
        /// CompanyContactId
        /// </summary>
        int? CompanyContactId { get; set; }
        /// <summary>
        /// PersonTitle
        /// </summary>
        string PersonTitle { get; set; }
        /// <summary>
        /// PersonFirstName
        /// </summary>
        string PersonFirstName { get; set; }
        /// <summary>
        /// PersonMiddleName
        /// </summary>
        string PersonMiddleName { get; set; }
        /// <summary>
        /// PersonLastName
        /// </summary>
        string PersonLastName { get; set; }
        /// <summary>
        /// AccessUserGroupId
        /// </summary>
        int? AccessUserGroupId { get; set; }
        /// <summary>
        /// Domain
        /// </summary>
        string Domain { get; }
}
}
