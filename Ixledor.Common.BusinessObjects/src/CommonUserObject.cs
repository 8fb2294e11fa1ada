/*
 * A plain user record with settable profile fields plus two computed values, Name and
 * AccessGroupUserId.
 */
namespace Ixledor.Common.BusinessObjects
{
    using System.Collections.Generic;
    using System.Linq;

    using Ixledor.Common.Interfaces.BusinessObjects;
    using Ixledor.Common.Lib.Helpers;

    public class CommonUserObject : ICommonUserObject
    {
        public int Id { get; set; }
        public string UserName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string JobTitle { get; set; }
        /// <summary>
        /// Recomputed on every read from the current FirstName and LastName.
        /// </summary>
        public string Name => PersonNameHelper.FullName(this.FirstName, this.LastName);
        public string Email { get; set; }
        public int PersonId { get; set; }
        public int? ImageDocumentId { get; set; }
        public int? ImageDocumentFileId { get; set; }
        public System.DateTime? ImageDateTime { get; set; }
        public string HomeTelephone { get; set; }
        public string WorkTelephone { get; set; }
        public string WorkTelephoneExtension { get; set; }
        /// <summary>
        /// Reads the shared StaticUserProxy user, not this object. It yields that user's Id when
        /// their UserAccessGroupIds has any entry, and null otherwise; a null list there makes Any
        /// throw.
        /// </summary>
        public int? AccessGroupUserId => StaticUserProxy.UserProxy.User.UserAccessGroupIds.Any() ? StaticUserProxy.UserProxy.User.Id : null;
        public int? DivisionUserGroupId { get; set; }
        public int? DepartmentUserGroupId { get; set; }
        public List<int> UserAccessGroupIds { get; set; }
    }


}
