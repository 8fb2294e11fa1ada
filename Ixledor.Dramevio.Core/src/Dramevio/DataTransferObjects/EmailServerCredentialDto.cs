/*
 * Stores one set of sign-in details for an email server: the server id, an optional user id, a
 * default flag, display name and address, and user name, password and domain.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.EmailServer.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class EmailServerCredentialDto : CommonDataTransferObject, IEmailServerCredentialDto
    {
        #region Public Properties

        public int EmailServerId { get; set; }
        public int? UserId { get; set; }
        public bool IsDefault { get; set; }
        public string DisplayName { get; set; }
        public string EmailAddress { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Domain { get; set; }
        
        #endregion
    }
}
