/*
 * Holds a user's database login profile as a data-contract object that is serialised to JSON,
 * carried as a Base64 command-line argument and turned into a SQL Server connection string.
 * CredentialAsBase64 turns a credential into JSON, then UTF-8 bytes, then Base64. When
 * ShouldEncryptCredentials allows it, that text is also packed through BinaryDataHelper keyed by
 * DefaultCommandPassword. GetCredentialFromStartUpArguments reverses either form by checking
 * IsPacked first. Derived strings such as UniqueName and DisplayName are built from the stored
 * fields on every read and drive the IsTheSame and IsEquivalent comparisons. Two small contract
 * types describe the host, port and database parts of a cloud QR payload.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Enums.Customer;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using Ixledor.Common.Lib.Infrastructure.Serialisers;


namespace Ixledor.Common.BusinessObjects
{

    [DataContract]
    public class Credential : ICredential
    {

        /// <summary>
        /// Key shared by the packing in CredentialAsBase64 and the unpacking in
        /// GetCredentialFromStartUpArguments; both sides must use the same value for a packed
        /// argument to round-trip.
        /// </summary>
        public const string DefaultCommandPassword = "COMMAND-PASSWORD-PLACEHOLDER";

        /// <summary>
        /// Null unless both LoginUrl and UrlPort are set; for example LoginUrl "host" with UrlPort
        /// "443" gives "host:443".
        /// </summary>
        public string CloudHostName => string.IsNullOrEmpty(LoginUrl) || string.IsNullOrEmpty(UrlPort) ? null : $"{LoginUrl}:{UrlPort}";

        [DataMember(Name = "DatabaseName")]
        public string DatabaseName { get; set; }

        /// <summary>
        /// GetDisplayName Handles Null ServerName return ""
        /// </summary>
        public string DisplayName => string.IsNullOrEmpty(ServerName) ? "" : $@"{ServerName}.{DatabaseName}.{UserName}";

        /// <summary>
        /// Joins ServerName and DatabaseName through the "{0}-{1}" pattern, so "srv" and "db" give
        /// "srv-db"; unlike DisplayName it has no empty-server check.
        /// </summary>
        public string GetDisplayName => "{0}-{1}".FormatWith(ServerName, DatabaseName);

        [DataMember(Name = "IsDefault")]
        public bool IsDefault { get; set; }

        [DataMember(Name = "IsLatest")]
        public bool IsLatest { get; set; }

        [DataMember(Name = "DatabaseGuid")]
        public Guid DatabaseGuid { get; set; }

        [DataMember(Name = "HostingEnvironmentType")]
        public HostingEnvironmentType? HostingEnvironmentType { get; set; }

        [DataMember(Name = "LoginUrl")]
        public string LoginUrl { get; set; }

        [DataMember(Name = "LoginUsingInternet")]
        public bool LoginUsingInternet { get; set; }

        [DataMember(Name = "UserId")]
        public int UserId { get; set; }

        [DataMember(Name = "PersonId")]
        public int PersonId { get; set; }

        [DataMember(Name = "Password")]
        public string Password { get; set; }

        /// <summary>
        /// Has no DataMember attribute, unlike its neighbours, so data-contract serialisation
        /// leaves it out.
        /// </summary>
        public string NewPassword { get; set; }

        [DataMember(Name = "AllowPasswordSaving")]
        public bool? AllowPasswordSaving { get; set; }

        [DataMember(Name = "SavePassword")]
        public bool SavePassword { get; set; }

        [DataMember(Name = "ServerName")]
        public string ServerName { get; set; }

        [DataMember(Name = "UniqueIdentifier")]
        public Guid UniqueIdentifier { get; set; }

        /// <summary>
        ///     The Unique Name is a way to differentiate one instance from another so the user knows specifically which instance
        ///     profile this is.
        /// </summary>
        public string UniqueName => $@"{ServerName}{DatabaseName}{UserName}{LoginUrl}{UrlPort}{LoginUsingInternet}".ToUpper();

        /// <summary>
        /// Kept as text; it feeds both CloudHostName and UniqueName.
        /// </summary>
        [DataMember(Name = "UrlPort")]
        public string UrlPort { get; set; }

        [DataMember(Name = "UserName")]
        public string UserName { get; set; }

        [DataMember(Name = "UsersFirstName")]
        public string UsersFirstName { get; set; }

        [DataMember(Name = "UsersLastName")]
        public string UsersLastName { get; set; }

        /// <summary>
        /// Both name forms are computed on each read from the first and last names and are not part
        /// of the data contract.
        /// </summary>
        public string UsersFullName => PersonNameHelper.FullName(UsersFirstName, UsersLastName);
        public string UsersInitials => PersonNameHelper.Initials(UsersFirstName, UsersLastName);

        /// <summary>Whether or not to force download of images and attachments from the Internet when opening files.</summary>
        [DataMember(Name = "ForceInternetDownload")]
        public bool ForceInternetDownload { get; set; }

        /// <summary>
        ///     Although there may be many of these classes Only <b>one</b> should presist at a time between sessions.
        /// </summary>
        /// <param name="login"></param>
        public void Assign(ICredential login)
        {
            // A null source leaves every field of this credential unchanged.
            if(login == null)
                return;

            this.CloneCopy(login);
        }

        public bool IsTheSame(ICredential credential)
        {
            // Compares the upper-cased concatenations, so credentials that differ only in letter
            // case match. A null credential gives null on the right, which never equals the always
            // non-null UniqueName, so the result is false.
            return UniqueName == credential?.UniqueName;
        }

        public bool IsEquivalent(ICredential credential)
        {
            // Compares only the server, database and user parts carried by DisplayName, ignoring
            // the URL, port and internet flag that UniqueName also includes.
            return DisplayName.EqualsNeutral(credential.DisplayName);
        }

        public static ICredential GetCredentialFromStartUpArguments(string[] args)
        {
            // Anything other than exactly one argument yields null rather than an error.
            if(args.Length != 1)
                return null;

            var binaryHelper = new BinaryDataHelper(DefaultCommandPassword);

            // A packed argument is first unpacked back to the Base64 text that CredentialAsBase64
            // packed, then decoded to UTF-8 JSON.
            if(binaryHelper.IsPacked(args[0])) //if packed then we expect it to be zipped
                return
                    JsonConvertHelper.Deserialise<Credential>(System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(binaryHelper.UnPackBase64String(args[0]))));

            // An unpacked argument is read as plain Base64 JSON, the form written when encryption
            // is off.
            return CredentialFromBase64(args[0]);
        }

        public static ICredential CredentialFromBase64(string b64Credential)
        {
            // Convert.FromBase64String throws FormatException on text that is not valid Base64.
            return
                JsonConvertHelper.Deserialise<Credential>(System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(b64Credential)));
        }

        public static string CredentialAsBase64(ICredential credential, string appPath)
        {
            var binaryHelper = new BinaryDataHelper(DefaultCommandPassword);

            // Both branches produce the same Base64 of the UTF-8 JSON. The encrypting branch also
            // passes it through PackBase64String, so that IsPacked recognises it when it is read
            // back.
            return ShouldEncryptCredentials(appPath)
                ? binaryHelper.PackBase64String(
                    Convert.ToBase64String(
                        System.Text.Encoding.UTF8.GetBytes(
                            JsonConvertHelper.Serialise(credential, false, true))), true, true)
                : Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(JsonConvertHelper.Serialise(credential, false, true)));
        }

        public string GetConnectionString(bool prefixUserName = false, bool encodePassword = false,
            string hashString = null, int connectTimeout = 15)
        {
            // Uses the stored UserName and Password; the overload below does the work.
            return GetConnectionString(UserName, Password, prefixUserName, encodePassword, hashString, connectTimeout);
        }

        public string GetConnectionString(string userName, string password, bool prefixUserName = false,
            bool encodePassword = false, string hashString = null, int connectTimeout = 15, bool? loginUsingInternet = null)
        {
            // The process name plus a Web or Direct suffix becomes the SQL Application Name; a
            // process "App" logging in over the internet shows as "App (Web)".
            var applicationName = Process.GetCurrentProcess().ProcessName;

            // An explicit loginUsingInternet argument overrides the stored flag; null falls back
            // to LoginUsingInternet.
            if (loginUsingInternet ?? this.LoginUsingInternet)
                applicationName += " (Web)";
            else
                applicationName += " (Direct)";

            // SqlConnectionStringBuilder quotes values as needed, so a password containing a
            // semicolon does not split the resulting string.
            var sqlConnectionStringBuilder = new System.Data.SqlClient.SqlConnectionStringBuilder
            {
                ApplicationName = applicationName,
                ConnectTimeout = connectTimeout,
                DataSource = this.ServerName,
                InitialCatalog = this.DatabaseName,
                UserID = prefixUserName ? LoginHelper.AddPrefixDatabaseName(this.DatabaseName, userName) : userName,
                Password = encodePassword ? LoginHelper.EncodePassword(password, hashString) : password
            };

            return sqlConnectionStringBuilder.ConnectionString;
        }

        #region [Private Helper Functions]
        private static bool ShouldEncryptCredentials(string appPath)
        {
            // Encryption is on by default; an empty path skips the version check.
            bool shouldEncrypt = true;

            if (!appPath.IsNullOrEmpty())
            {
                var appVersion = FileVersionInfo.GetVersionInfo(appPath);
                // Only file versions with major part 9 and minor part from 12 to 3000 inclusive
                // keep encryption on; 9.15 encrypts, while 9.11 and 10.0 do not.
                shouldEncrypt = appVersion.FileMajorPart == 9
                                && appVersion.FileMinorPart >= 12
                                && appVersion.FileMinorPart <= 3000;
            }

            // For non-customer testing
            if (shouldEncrypt)
            {
                //following guid defines a file that needs to be on the workstation disabling encryption for debugging purposes
                shouldEncrypt = !File.Exists("9aed8dc6-02d9-4220-9d27-8f17cc8f3728");
            }

            // A file with that fixed name, looked up relative to the current working directory,
            // turns encryption off even for a matching version.
            return shouldEncrypt;
        }

        #endregion
    }

    /// <summary>
    /// Contract for a cloud QR payload whose JSON member names are lower-case: host, port and a
    /// nested credential.
    /// </summary>
    [DataContract]
    public class CredentialCloudQr : ICredentialCloudQr
    {
        [DataMember(Name = "host")]
        public string Host { get; set; }

        [DataMember(Name = "port")]
        public int Port { get; set; }
        
        [DataMember(Name = "credential")]
        public CredentialCloudQrDatabase Credential { get; set; }

        /// <summary>
        /// Routes the interface property to the concrete Credential. The setter casts, so assigning
        /// any other ICredentialCloudQrDatabase implementation throws InvalidCastException.
        /// </summary>
        ICredentialCloudQrDatabase ICredentialCloudQr.Credential
        {
            get => Credential;
            set => Credential = (CredentialCloudQrDatabase)value;
        }
    }
    
    /// <summary>
    /// Database part of the QR payload: catalog, data source and user id, with no password member.
    /// </summary>
    [DataContract]
    public class CredentialCloudQrDatabase : ICredentialCloudQrDatabase
    {
        [DataMember(Name = "catalog")]
        public string Catalog { get; set; }

        [DataMember(Name = "dataSource")]
        public string DataSource { get; set; }

        [DataMember(Name = "userId")]
        public string UserId { get; set; }
    }
}
