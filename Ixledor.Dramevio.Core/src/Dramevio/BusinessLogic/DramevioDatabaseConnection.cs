/*
 * Connects a desktop client to the product database and turns a credential into a logged-in
 * session. LogOn registers the credential in the IoC container and passes it to the base class.
 * The overrides here supply connection strings, password changes, session file paths and user
 * registration to that base class. RegisterUser(ICredential) builds and registers the
 * global-setting, binary-data and user managers, then loads the users. It copies the matched user
 * into the static user proxy and the credential, and then, depending on the application id,
 * creates a session and checks the age of the license validation. CreateUserSession asks a
 * SessionItemManager for a state and may override it for license or update problems. On success it
 * writes the session Guid to a per-user file; otherwise it turns the state into an ErrorMessage.
 * Later steps resolve objects registered by earlier ones, so the order of the registrations
 * matters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Html.Lib;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Enums.Customer;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using Ixledor.Common.Lib.Infrastructure.Net;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Licensing;
using MessagingMediatorMessage = Ixledor.Common.Lib.Infrastructure.Mediator.ApplicationStartupMediatorMessage;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class DramevioDatabaseConnection : BaseDatabaseConnection
    {
        public static string NoLicensesOrMissingMessage { get; set; } 
            = "You do not have any licenses; your licence data is missing.";

        /// <summary>
        /// The same key encodes passwords for connection strings and for password changes, so both
        /// paths depend on this one value.
        /// </summary>
        private const string PasswordEncryptionKey = "<password-encryption-key>";

        /// <summary>
        /// Selects which session, license and update checks RegisterUser and CreateUserSession
        /// apply; LicenceManagement, None, Maintenance, ManagementUtility and
        /// RestrictedFunctionality each take a different branch.
        /// </summary>
        private readonly DramevioApplicationId _applicationId;
        /// <summary>
        /// Passed unchanged to the SessionItemManager when a session is created.
        /// </summary>
        private readonly bool _requiresDramevio;

        /// <summary>
        /// Builds a connection without a message service; every progress send below uses the
        /// null-conditional operator, so those messages are simply skipped.
        /// </summary>
        public DramevioDatabaseConnection(IIxledorHttpClientWrapper httpClient, DramevioApplicationId applicationId, Guid applicationGuid, 
            bool requiresDramevio) : this(httpClient, null, applicationId, applicationGuid, requiresDramevio)
        {
        }

        public DramevioDatabaseConnection(IIxledorHttpClientWrapper httpClient, Common.Lib.Infrastructure.Mediator.IMediatorMessageService messageService, DramevioApplicationId applicationId, 
            Guid applicationGuid, bool requiresDramevio) : base(httpClient, messageService, applicationGuid)
        {
            _applicationId = applicationId;
            _requiresDramevio = requiresDramevio;
        }

        protected override bool VerifyWebAccess()
        {
            // The check is delegated entirely to DramevioCommonManager; a false result is returned
            // as is.
            var dramevioCommonManager = new DramevioCommonManager();
            return dramevioCommonManager.VerifyDatabaseConnection();
        }

        protected override bool ChangeUserPassword(string databaseName, string userName, string oldPassword, string newPassword)
        {
            var loginManager = new SqlUserLoginManager(null, null, null);
            // The login name is given a database-name prefix before the change, and both passwords
            // are encoded with the same key the connection string uses.
            userName = LoginHelper.AddPrefixDatabaseName(databaseName, userName);
            var encryptedOldPassword = LoginHelper.EncodePassword(oldPassword, PasswordEncryptionKey);
            var encryptedNewPassword = LoginHelper.EncodePassword(newPassword, PasswordEncryptionKey);
            // The encoded new password is passed before the old one, matching the parameter order
            // of ChangePasswordAsUser.
            return loginManager.ChangePasswordAsUser(userName, encryptedNewPassword, encryptedOldPassword);
        }

        protected override string GetConnectionString(ICredential credential, int connectTimeout = 15, bool prefixUserName = true, bool encodePassword = true)
        {
            // The connection string is built by the credential itself; this override only adds the
            // shared encryption key.
            return credential.GetConnectionString(prefixUserName, encodePassword, PasswordEncryptionKey, connectTimeout);            
        }

        protected override string GetSessionFilePath(Guid applicationGuid, string userName)
        {
            var applicationDataManager = IoC.Resolve<IApplicationDataManager>();
            // The file name comes from the application Guid combined with the lower-cased user
            // name, so "Alice" and "alice" map to the same .dat file, and a null user name is
            // treated as empty.
            var fileName = string.Format("{0}.dat", applicationGuid.ToGuidXorMd5((userName ?? "").ToLower()));
            return Path.Combine(applicationDataManager.DramevioApplicationFolderPath, fileName);
        }

        protected override SessionState RegisterUser(ICredential credential)
        {
            IGlobalSettingManager globalSettingManager = new GlobalSettingManager();
            IBinaryDataHelper binaryDataHelper = globalSettingManager.BinaryDataHelper;

            // Both managers are registered before the user lookup because RegisterUser(credential,
            // user) returns false when either one is missing from the container.
            IoC.Register(globalSettingManager);
            IoC.Register(binaryDataHelper);

            // A credential without a database Guid takes the instance Guid from the global
            // settings.
            if (credential.DatabaseGuid == Guid.Empty)
            {
                credential.DatabaseGuid = globalSettingManager.DatabaseInstanceGuid;
            }

            IUserManager userManager = new UserManager(binaryDataHelper, null, (IDataProxy)null);
            IoC.Register(userManager);

            MessageService?.Send(this, new MessagingMediatorMessage("Loading users..."));

            try
            {
                userManager.Select();
            }
            catch (Exception ex)
            {
                // A load failure whose message mentions this view is reported as a database update
                // in progress; any other exception is thrown on.
                if (ex.Message.Contains("ivw_ProfileImageDocumentRecordLink"))
                {
                    return SessionState.DatabaseIsBeingUpdated;
                }
                throw ex;
            }

            // The user may be null here; the overload below turns that case into an ErrorMessage
            // and a false result.
            var user = userManager.GetUserByUserName(credential.UserName);
            
            if (RegisterUser(credential, user))
            {
                if (credential.LoginUsingInternet)
                {
                    // Cloud data is refreshed only for logins made over the internet.
                    globalSettingManager.UpdateCloudData(credential);
                }

                DateTimeHelper.CanDisplayYearOfBirth = !globalSettingManager.PersonalData.DisableBirthDateYear;

                // The licence management application returns straight after registration, skipping
                // session creation and both license-validation checks.
                if (_applicationId == DramevioApplicationId.LicenceManagement)
                    return SessionState.Success;
                
                // With no application id, no session is created, but the license-validation checks
                // below still run.
                if (_applicationId != DramevioApplicationId.None)
                {
                    var sessionState = CreateUserSession(user.UserName);
                    if (sessionState != SessionState.Success)
                    {
                        // CreateUserSession normally sets a specific message for a failed state;
                        // the generic text is used and broadcast only when it left none.
                        if (string.IsNullOrEmpty(ErrorMessage))
                        {
                            ErrorMessage = "User session failed.";
                            MessageService?.Send(this, new MessagingMediatorMessage(ErrorMessage));
                        }
                        return sessionState;
                    }
                }
                
                // Maintenance is exempt from the exceeded check, but it still receives the warning
                // below; the exceeded state is also written onto the registered session item
                // manager.
                if (_applicationId != DramevioApplicationId.Maintenance && globalSettingManager.IsLicenseValidationExceded())
                {
                    IoC.Resolve<ISessionItemManager>().OverrideSessionState(SessionState.LicenceItemionValidationExceeded);
                    return SessionState.LicenceItemionValidationExceeded;
                }
                if (globalSettingManager.IsLicenseValidationWarning())
                {
                    // {0} is the last retrieval date and {1} is that date plus 30 days, both shown
                    // as short dates by the format string.
                    MessageService?.Send(this, new MessagingMediatorMessage(string.Format(LicenseValidationWarningMessageFmt, globalSettingManager.DramevioLicenseMetadata.LastRetrieved, globalSettingManager.DramevioLicenseMetadata.LastRetrieved.AddDays(30)), true));
                }
                
                return SessionState.Success;
            }
            
            // Reached when the user is null, is a system user, or the required managers were not
            // registered.
            return SessionState.InvalidUser;            
        }

        /// <summary>
        /// Filled in by RegisterUser with the last license retrieval date and the deadline 30 days
        /// later.
        /// </summary>
        public static string LicenseValidationWarningMessageFmt = "Your local license has not been confirmed or updated since {0:d}." + Environment.NewLine 
                                                                   + "Internet access is now required to confirm or update your license." + Environment.NewLine
                                                                   + "If not supplied by " + ApplicationInformation.CompanyProductsOwnerName + " Technical Support then internet access should be allowed until {1:d}.";


   protected override SessionState CreateUserSession(string userName)
        {
            // The path is set before the session is created and may be rebuilt further down when
            // it lacks the database instance Guid.
            SessionFilePath = GetSessionFilePath(ApplicationGuid, userName);
            IGlobalSettingManager globalSettingManager = IoC.Resolve<IGlobalSettingManager>();

            var licenseCount = globalSettingManager.ActiveLicenseCount(DramevioProductId.dramevio);
            ISessionItemManager sessionItemManager = new SessionItemManager(userName, _applicationId, licenseCount, _requiresDramevio, GetExistingSessionGuidIfExists(),
                Environment.MachineName, IsRemoteSession);
            // The session takes its local time from TimeZoneHelper.
            sessionItemManager.LocalDateTime = TimeZoneHelper.GetLocalDateTime();
            
            // A removed license file takes precedence; a missing license file or an active count
            // of zero both become NoActiveLicenses.
            if (globalSettingManager.LicenseState == LicenseState.ExistingLicenseFileRemoved)
            {
                sessionItemManager.OverrideSessionState(SessionState.LicenseDataRemoved);
            }
            else if (globalSettingManager.LicenseState == LicenseState.NoSuchLicenseFile
                     || licenseCount == 0)
            {
                sessionItemManager.OverrideSessionState(SessionState.NoActiveLicenses);
            }           
            
            // Only the management utility may proceed while a database update is running; for
            // every other application the session is overridden and terminated.
            if (_applicationId != DramevioApplicationId.ManagementUtility)
            {
                if (globalSettingManager.IsUpdateInProgress)
                {
                    sessionItemManager.OverrideSessionState(SessionState.DatabaseIsBeingUpdated);
                    sessionItemManager.TerminateSession();
                }
            }
            
            // These three application ids enter the block even when the state is not Success, so
            // their session manager is still registered.
            if (sessionItemManager.State == SessionState.Success || _applicationId == DramevioApplicationId.ManagementUtility
                                                                || _applicationId == DramevioApplicationId.Maintenance || _applicationId == DramevioApplicationId.RestrictedFunctionality)
            {
                // If the path does not contain the instance Guid text, it is rebuilt from the
                // application folder path, keeping the existing file name.
                if (!SessionFilePath.Contains(globalSettingManager.DatabaseInstanceGuid.ToString()))
                {
                    IApplicationDataManager applicationDataManager = IoC.Resolve<IApplicationDataManager>();
                    var fileName = Path.GetFileName(SessionFilePath);
                    SessionFilePath = Path.Combine(applicationDataManager.DramevioApplicationFolderPath, fileName);
                }

                IoC.Register(sessionItemManager);
                if (sessionItemManager.State == SessionState.Success)
                {
                    // File.CreateText overwrites any existing file, so the file holds only the
                    // current session Guid as plain text.
                    var sessionFile = File.CreateText(SessionFilePath);
                    sessionFile.Write(sessionItemManager.SessionGuid);
                    sessionFile.Close();
                    return sessionItemManager.State;
                }
                else if (_applicationId == DramevioApplicationId.Maintenance)
                {
                    // For Maintenance, every failed state except an update in progress is reported
                    // as Success; ManagementUtility and RestrictedFunctionality fall through to
                    // the message mapping instead.
                    if (sessionItemManager.State == SessionState.DatabaseIsBeingUpdated)
                    {
                        return sessionItemManager.State;
                    }
                    return SessionState.Success;
                }
            }
            // Each failed state is mapped to a message; a state not listed leaves ErrorMessage
            // unchanged and is still returned.
            switch (sessionItemManager.State)
            {
                case SessionState.DatabaseIsBeingUpdated:
                    ErrorMessage =
                        "Unable to login at this time as a database update is in progress.\r\n\r\nPlease try again in a few minutes or contact your administrator.";
                    break;
                case SessionState.UserAccessRevoked:
                    ErrorMessage = "The login for user " + userName + " has been revoked.";
                    break;
                case SessionState.DramevioNotRunning:
                    ErrorMessage =
                        "This application can only be running when dramevio is also running!\r\n\r\nPlease login to dramevio first.";
                    break;
                case SessionState.DuplicateUser:
                    // SessionStateData holds the location of the other session here.
                    ErrorMessage =
                        "A user with the same user name is already logged on from " +
                        sessionItemManager.SessionData.SessionStateData +
                        "!\r\n\r\nLog off the other session first and try again.";
                    break;
                case SessionState.MaxLicensesAllocated:
                    ErrorMessage =
                        "The total number of dramevio licenses (" + sessionItemManager.SessionData.SessionStateData + ") has been exceeded. You will be unable"
                                                + " to login until another user logs out or additional licenses are added." 
                                                + "\r\n\r\nTip: Administrators can view a list of currently logged in users in the Licenses area of the dramevio Management Utility.";
                    break;
                case SessionState.BeginSessionError:
                    ErrorMessage = "The following error occurred while initialising the session\r\n\r\n" +
                                   sessionItemManager.SessionData.SessionStateData;
                    break;
                case SessionState.UserSetToArchived:
                    ErrorMessage = "This user account has been archived. Please contact your administrator.";
                    break;
                case SessionState.InvalidUser:
                    ErrorMessage = "No user with the user name " + sessionItemManager.UserProxy.User.UserName + " exists.";
                    break;
                case SessionState.UnableToUpdateDatabase:
                    // The text supplied with the state wins; the version-mismatch sentence is used
                    // only when that text is null.
                    ErrorMessage = sessionItemManager.SessionData.SessionStateData ??
                                   "Database version does not match application version";
                    break;
                case SessionState.UserSetToPending:
                    ErrorMessage = "The user is not permitted to login at this time.\r\n\r\n"
                                   + sessionItemManager.SessionData.SessionStateData;
                    break;
                case SessionState.SessionIsCurrentlyOpen:
                    ErrorMessage =
                        "You are currently logged in from another location. Please log out and try again.";
                    break;
                case SessionState.LicenseDataRemoved:
                    ErrorMessage =
                        "Your licence data is corrupt and no longer valid. Please install updated licence information.";
                    break;

                case SessionState.ApplicationHasBeenLocked:
                    if(globalSettingManager.ApplicationLockDateTime != null)
                    {
                        // The lock time is shifted by the time-zone difference, truncated to whole
                        // minutes by the int cast.
                        var localOfflineDateTime = globalSettingManager.ApplicationLockDateTime.Value;

                        localOfflineDateTime = localOfflineDateTime.AddMinutes((int)globalSettingManager.TimeZoneMinutesDifference);

                        // If the shifted lock time minus five minutes is already past, the state
                        // is returned with no ErrorMessage set; for example, a lock at 10:00 with
                        // a +60 offset becomes 11:00, so from 10:55 local time the method returns
                        // silently.
                        if (localOfflineDateTime.AddMinutes(-5) < DateTime.Now)
                        {
                            return sessionItemManager.State;
                        }                                                
                    }

                    // Otherwise the message combines the lock-until text from SessionStateData
                    // with the configured reason.
                    var lockedMessage = IoC.Resolve<IGlobalSettingManager>().ApplicationLockedMessage;
                    ErrorMessage =
                        $"The application has been locked out until {sessionItemManager.SessionData.SessionStateData} for the following reason\r\n\r\n{lockedMessage}";
                    break;

                case SessionState.NoActiveLicenses:
                    ErrorMessage = "You do not have any active licenses.";
                    break;
            }
            
            return sessionItemManager.State;
        }

        /// <summary>
        /// Minutes read from tz.txt in the working directory are added to the current local time. The
        /// offset to a successfully retrieved server time is added when the file is absent, and local
        /// time is used as the fallback when neither is available or parsing fails.
        /// </summary>
        private DateTime GetLocalDateTime()
        {
            // A relative path, so the file is looked up in the current working directory.
            var testFilePath = "tz.txt";
            try
            {
                if (File.Exists(testFilePath))
                {
                    // Content that is not a whole number makes int.Parse throw, and the catch
                    // below falls back to DateTime.Now.
                    var minutes = int.Parse(File.ReadAllText(testFilePath));
                    return DateTime.Now.AddMinutes(minutes);
                }
                else
                {
                    return TimeZoneHelper.RetrievalStatus == TimeRetrievalStatus.Success ? TimeZoneHelper.GetLocalDateTime() : DateTime.Now;
                }
            }
            catch
            {
                return DateTime.Now;
            }
        }

        public override SessionState LogOn(ICredential credentials, bool prefixUserName = true, bool encodePassword = true)
        {
            // The credential is registered before the base LogOn runs, so anything resolving
            // ICredential during logon receives this instance.
            IoC.Register(credentials);
            return base.LogOn(credentials, prefixUserName, encodePassword);
        }

        public bool RegisterUser(ICredential credential, IUser user)
        {
            if (user == null)
            {
                ErrorMessage = "The user with the user name " + credential.UserName
                                    + " either does not exist or is not longer registered!";
                return false;
            }
            if (user.RecordType == UserRecordType.SystemUser)
            {
                ErrorMessage = "You are attempting to log in using an dramevio System User which is not permitted.";
                return false;
            }

            MessageService?.Send(this, new MessagingMediatorMessage("Loading global settings..."));
            
            // Returns false without setting ErrorMessage when the overridden RegisterUser has not
            // registered these managers; that caller then reports InvalidUser.
            if (!IoC.IsRegistered<IGlobalSettingManager>() || !IoC.IsRegistered<IBinaryDataHelper>())
            {
                return false;
            }

            IGlobalSettingManager globalSettingManager = IoC.Resolve<IGlobalSettingManager>();
            
            MessageService?.Send(this, new MessagingMediatorMessage("...done"));

            IoC.Register(user);
            // The clone is taken before the credential fields are overwritten further down.
            StaticUserProxy.UserProxy.LoginCredentials = credential.Clone();
            // The image fields are read through RecordImagePermissionGroup.RecordImage, and a null
            // access-group list becomes an empty list.
            StaticUserProxy.UserProxy.User = new CommonUserObject
            {
                Id = user.Id,
                UserName = user.UserName,
                FirstName = user.FirstName,
                LastName = user.LastName,
                JobTitle = user.JobTitle,
                Email = user.EmailAddress,
                ImageDateTime = user.RecordImagePermissionGroup.RecordImage.ImageDateTime,
                ImageDocumentFileId = user.RecordImagePermissionGroup.RecordImage.ImageDocumentFileId,
                ImageDocumentId = user.RecordImagePermissionGroup.RecordImage.ImageDocumentId,
                PersonId = user.PersonId,
                HomeTelephone = user.HomeTelephone,
                WorkTelephone = user.WorkTelephone,
                WorkTelephoneExtension = user.WorkExtension,
                DivisionUserGroupId = user.DivisionUserGroupId,
                DepartmentUserGroupId = user.DepartmentUserGroupId,
                UserAccessGroupIds = user.UserAccessGroupIds == null
                    ? new List<int>()
                    : new List<int>(user.UserAccessGroupIds)
            };
            
            // The credential takes the stored user values, replacing the typed user name with the
            // user's own UserName.
            credential.PersonId = user.PersonId;
            credential.UserId = user.Id;
            credential.UserName = user.UserName;
            credential.UsersFirstName = user.FirstName;
            credential.UsersLastName = user.LastName;
            credential.HostingEnvironmentType = globalSettingManager.HostingEnvironmentType;

            MessageService?.Send(this, new MessagingMediatorMessage("Registering data manager..."));

            // The data manager is created only on the first registration; later logins reuse it,
            // and a missing meta-table update manager is restored just below.
            if (!IoC.IsRegistered<IApplicationDataManager>())
                IoC.Register<IApplicationDataManager>(new ApplicationDataManager(
                    globalSettingManager.DatabaseInstanceGuid, user.Id, new MetaTableUpdateManager()));
            
            IApplicationDataManager applicationDataManager = IoC.Resolve<IApplicationDataManager>();
            if (applicationDataManager.MetaTableUpdateManager == null)
            {
                applicationDataManager.MetaTableUpdateManager = new MetaTableUpdateManager();
            }
            applicationDataManager.UpdateCredential(credential);

            // SavePassword is read from local settings only while AllowPasswordSaving is still
            // null; the next line sets that flag from the global settings, so later calls keep
            // their SavePassword value.
            if (credential.AllowPasswordSaving == null)
            {
                credential.SavePassword = applicationDataManager.UserLocalSettings.SavePassword;
            }
            credential.AllowPasswordSaving = globalSettingManager.General.AllowPasswordSaving;
            
            MessageService?.Send(this, new MessagingMediatorMessage("...done"));

            MessageService?.Send(this, new MessagingMediatorMessage("Synchronising user settings..."));
            
            applicationDataManager.UpdateUserLocalSettingLastMetaUpdateDateTime();
            
            MessageService?.Send(this, new MessagingMediatorMessage("...done"));            

            MessageService?.Send(this, new MessagingMediatorMessage("Registering user manager..."));

            // Gives the global setting manager the data manager resolved above.
            globalSettingManager.SetApplicationDataManager(applicationDataManager);

            MessageService?.Send(this, new MessagingMediatorMessage("...done"));

            MessageService?.Send(this, new MessagingMediatorMessage("User registration complete"));

            return true;
        }
    }
}
