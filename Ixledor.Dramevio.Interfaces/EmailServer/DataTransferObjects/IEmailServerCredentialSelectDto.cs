using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.EmailServer.DataTransferObjects
{
    public interface IEmailServerCredentialSelectDto : ICommonDataTransferObject
    {
            int EmailServerId { get; set; }
        int? UserId { get; set; }
        bool IsDefault { get; set; }
        string DisplayName { get; set; }
        string EmailAddress { get; set; }
        string UserName { get; set; }
        /// <summary>
        /// Held as plain text in this object.
        /// </summary>
        string Password { get; set; }
        string Domain { get; set; }
}
}
