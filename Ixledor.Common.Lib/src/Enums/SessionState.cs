namespace Ixledor.Common.Lib.Enums
{
  /// <summary>
  /// None is -1 so that SessionOk keeps 0. Value 11 is not used, so LoginFromSingleLocation is 12.
  /// The numbers are explicit and must stay stable wherever a state is stored or compared by
  /// number. Every state other than None and SessionOk stops or limits the session.
  /// </summary>
  public enum SessionState
  {
    /// <summary>
    /// No session has been requested, or multiple session states are being checked within the same request
    /// </summary>
    None = -1,
    /// <summary>
    /// Session is valid on all accounts
    /// </summary>
    SessionOk = 0,
    /// <summary>
    /// No user object is associated with current thread's identity. Normally because of domain check failure.
    /// </summary>
    NoUserExists = 1,
    /// <summary>
    /// The session will no longer be valid. Normally because of an update or changing of hourly status.
    /// </summary>
    UserHasEnded = 2,
    /// <summary>
    /// There are more user sessions in progress than software licences. Session is not accessible.
    /// </summary>
    LicenseCountExceeded = 3,
    /// <summary>
    /// The user signed in from more than 1 session from the same IP Address. Session locked out.
    /// </summary>
    DuplicateSession = 4,
    /// <summary>
    /// Another program that is required to be running (flagged in the db) is closed
    /// Such as other agents.
    /// </summary>
    PrimaryAppRunningRequired = 5,
    /// <summary>
    /// Access to the license was cancelled from another session.
    /// </summary>
    UserLoginRevoked = 6,
    /// <summary>
    /// Cannot open the session because it couldn't find the initial data.
    /// </summary>
    BadData = 7,
    /// <summary>
    /// A critical exception occured, normally because the db was closed. Restart.
    /// </summary>
    DatabaseMissmatch = 8,
    /// <summary>
    /// Like the license we are checking get the server time and compare it to
    /// the active user's date range.
    /// </summary>
    NotValidAtThisTime = 9,
    /// <summary>
    /// This is our session lockout after exceeding maximum login attempts. Wait then retry.
    /// </summary>
    ApplicationLockout = 10,
    /// <summary>
    /// The license has an IP Address that doesn't match the user's IP and the license level only allows single location sessions.
    /// </summary>
    LoginFromSingleLocation = 12,
    /// <summary>
    /// User failed the security login. Repeated failures will revoke the license.
    /// </summary>
    LoginFailed = 13,
    /// <summary>
    /// The user's license was found to be corrupted. This calls the RevokeUserLicense report which block the user from logging in or seeing license data.
    /// </summary>
    LicenseDataCorrupt = 14,
    /// <summary>
    /// The user is blocked because they dont have any licenses.
    /// </summary>
    ZeroLicenses = 15,
    /// <summary>
    /// Licensing down for an update. Retry later.
    /// </summary>
    UpdateInProgress = 16,
    /// <summary>
    /// The initial login was higher than max session time.
    /// </summary>
    LicenseValidationTimeframeExceded = 17,
    /// <summary>
    /// The user session state is no longer valid and must be terminated.
    /// </summary>
    SessionHasExpired = 18,
    ErrorLoggingOn = 19,
    LicenseDataRemoved = 20,
    PasswordChangeRequired = 21,
    DramevioNotRunning = 22,
    BeginSessionError = 23,
    UserSetToArchived = 24,
    UnableToUpdateDatabase = 25,
    UserSetToPending = 26,
    SessionIsCurrentlyOpen = 27,
    RemoteSessionNotFound = 28,
    PasswordPeriodExpired = 29,
    Ok = SessionOk,
    Success = SessionOk,
    ValidSession = SessionOk,
    DatabaseIsBeingUpdated = UpdateInProgress,
    InvalidUser = NoUserExists,
    DuplicateUser = DuplicateSession,
    UserAccessRevoked = UserLoginRevoked,
    MaxLicensesAllocated = LicenseCountExceeded,
    ApplicationHasBeenLocked = ApplicationLockout,
    LicenceItemionValidationExceeded = LicenseValidationTimeframeExceded,
    NoActiveLicenses = ZeroLicenses
  }
}
