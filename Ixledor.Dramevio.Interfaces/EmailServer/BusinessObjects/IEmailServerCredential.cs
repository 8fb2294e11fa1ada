using Ixledor.Common.Interfaces.BusinessObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.EmailServer.BusinessObjects
{
    public interface IEmailServerCredential : ICommonBusinessObject
    {
            string EmailAddress { get; set; }
        bool IsDefault { get; set; }
        int EmailServerId { get; set; }
        int? UserId { get; set; }
        string DisplayName { get; set; }
        string UserName { get; set; }
        string Password { get; set; }
        string Domain { get; set; }
}
}
