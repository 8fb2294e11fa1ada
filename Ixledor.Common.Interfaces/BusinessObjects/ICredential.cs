using System;
using Ixledor.Common.Lib.Enums.Customer;

namespace Ixledor.Common.Interfaces.BusinessObjects
{
    public interface ICredential
    {
        string CloudHostName { get; }

        string DatabaseName { get; set; }

        string DisplayName { get; }

        string GetConnectionString(bool prefixUserName = false, bool encodePassword = false, string hashString = null, int connectTimeout = 15);

        string GetConnectionString(string userName, string password, bool prefixUserName = false, bool encodePassword = false, string hashString = null, int connectTimeout = 15, bool? loginUsingInternet = null);

        HostingEnvironmentType? HostingEnvironmentType { get; set; }

        bool LoginUsingInternet { get; set; }

        string NewPassword { get; set; }

        string Password { get; set; }

        string UniqueName { get; }

        string UserName { get; set; }

        bool? AllowPasswordSaving { get; set; }

        Guid DatabaseGuid { get; set; }

        bool ForceInternetDownload { get; set; }

        bool IsDefault { get; set; }

        string LoginUrl { get; set; }

        int PersonId { get; set; }

        bool SavePassword { get; set; }

        string ServerName { get; set; }

        string UrlPort { get; set; }

        int UserId { get; set; }

        string UsersFirstName { get; set; }

        string UsersFullName { get; }

        string UsersInitials { get; }

        string UsersLastName { get; set; }
    }
}
