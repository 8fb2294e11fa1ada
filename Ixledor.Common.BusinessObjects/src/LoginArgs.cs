/*
 * Collects the values entered for a login and turns them into a Credential through GetCredential.
 */
using System;
using System.Collections.Generic;
using Ixledor.Common.Interfaces.BusinessObjects;


namespace Ixledor.Common.BusinessObjects
{
    public class LoginArgs
    {
        public string ServerName { get; set; }

        public string DatabaseName { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }
        public string NewPassword { get; set; }

        public bool AllowPasswordSaving { get; set; }

        public bool SavePassword { get; set; }

        public bool IsCloudLogin { get; set; }

        public string LoginUrl { get; set; }

        public string LoginPort { get; set; }

        public string CredentialsFilePath { get; set; }

        public Dictionary<int, string> ProfilePaths { get; set; }

        public Guid DatabaseGuid { get; set; }

        public int PersonId { get; set; }

        public int UserId { get; set; }

        /// <summary>
        /// Copies only the connection and password fields, mapping IsCloudLogin to
        /// LoginUsingInternet and LoginPort to UrlPort. NewPassword, CredentialsFilePath,
        /// ProfilePaths, DatabaseGuid, PersonId and UserId are not carried over, so the
        /// Credential's Guid and ids stay at their defaults.
        /// </summary>
        public ICredential GetCredential()
        {
            return new Credential
            {
                AllowPasswordSaving = AllowPasswordSaving,
                SavePassword = SavePassword,
                ServerName = ServerName,
                DatabaseName = DatabaseName,
                UserName = UserName,
                Password = Password,
                LoginUsingInternet = IsCloudLogin,
                LoginUrl = LoginUrl,
                UrlPort = LoginPort
            };
        }
    }
}
