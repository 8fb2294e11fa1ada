/*
 * Holds the link to a running Outlook application and the profile checks made against it, and
 * hands itself to the contacts, tasks, mail and appointment managers it creates on first use. A
 * caller first runs one of the Initialise overloads: either the current or default profile, a
 * credential whose profile name and account are then validated, or a COM object supplied from
 * outside. The Exited subscription resets the initialised state and raises
 * OutlookApplicationExited when Outlook closes by itself. RestartOutlook and QuitOutlook
 * unsubscribe before quitting, so they raise no such event.
 */
using System;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Integrations.Microsoft.Outlook.Enums;
using Ixledor.Integrations.Microsoft.Outlook.Interfaces.BusinessLogic;
using Ixledor.Integrations.Microsoft.Outlook.Interfaces.BusinessObjects;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;

namespace Ixledor.Integrations.Microsoft.Outlook.BusinessLogic
{
    public class OutlookInteropManager : IOutlookInteropManager
    {
        #region Fields

        /// <summary>
        /// Set only through SetCurrentUsersEmailAddress and compared with the session address in
        /// IsCurrentUserValid.
        /// </summary>
        private string _currentUsersEmailAddress;
        /// <summary>
        /// Caches the session address on first read. Nothing here clears it, so restarting,
        /// quitting or changing the user's address leaves the first value in place.
        /// </summary>
        private string _currentSessionEmailAddress;

        /// <summary>
        /// When this is null, empty or whitespace, initialisation uses the active Outlook instance
        /// directly instead of going through the COM add-in.
        /// </summary>
        private readonly string _outlookAddInProgId;

        #endregion Fields

        #region Events

        public event EventHandler OutlookApplicationExited;

        #endregion Events

        #region Constructors

        public OutlookInteropManager(string outlookAddInProgId)
        {
            _outlookAddInProgId = outlookAddInProgId;
        }

        #endregion Constructors

        #region Destructors

        /// <summary>
        /// Only drops the reference to the application; nothing is quit or disposed here.
        /// </summary>
        ~OutlookInteropManager()
        {
            if (IsInitialised && OutlookApplication != null)
            {
                OutlookApplication = null;
            }
        }

        #endregion Destructors

        #region Properties

        #region Public

        public bool AllowCurrentOrDefaultProfile { get; private set; }

        public string CurrentSessionEmailAddress => _currentSessionEmailAddress ?? (_currentSessionEmailAddress = GetCurrentSessionEmailAddress());

        /// <summary>
        /// In current-or-default mode this is always false. Otherwise a missing credential or
        /// either mismatch flag makes it true; for example, a matching profile with no account
        /// found for the address gives true.
        /// </summary>
        public bool HasMismatchedMailAccountAddressOrProfileName => AllowCurrentOrDefaultProfile == false && (
            OutlookAddinCredential == null || IsMismatchedMailProfileName || IsMismatchedMailAccountAddress);

        /// <summary>
        /// Compares case-insensitively under the current culture. Before
        /// SetCurrentUsersEmailAddress has been called, the stored address is null, so the result
        /// is false for any non-null session address.
        /// </summary>
        public bool IsCurrentUserValid => string.Equals(CurrentSessionEmailAddress, _currentUsersEmailAddress, StringComparison.CurrentCultureIgnoreCase);

        public bool IsInitialised { get; private set; }

        public bool IsMismatchedMailAccountAddress { get; private set; }

        public bool IsMismatchedMailProfileName { get; private set; }

        public bool IsOutlookWindowAvailable => Application.IsOutlookWindowAvailable;

        #region Sub-systems

        private IOutlookContactsManager _outlookContactsManager;
        /// <summary>
        /// Each sub-manager is created on first access with this object as its manager, and the
        /// same instance is returned on every later access.
        /// </summary>
        public IOutlookContactsManager Contacts => _outlookContactsManager ?? (_outlookContactsManager = new OutlookContactsManager(this));

        private IOutlookTaskManager _outlookTaskManager;
        public IOutlookTaskManager Tasks => _outlookTaskManager ?? (_outlookTaskManager = new OutlookTaskManager(this));

        private IOutlookMailManager _outlookMailManager;
        public IOutlookMailManager Mail => _outlookMailManager ?? (_outlookMailManager = new OutlookMailManager(this));

        private IOutlookAppointmentManager _outlookAppointmentManager;
        public IOutlookAppointmentManager Appointments => _outlookAppointmentManager ?? (_outlookAppointmentManager = new OutlookAppointmentManager(this));

        #endregion Sub-systems

        #endregion

        #region Internal

        public IApplication OutlookApplication { get; private set; }

        public IOutlookAddinCredential OutlookAddinCredential { get; private set; }

        /// <summary>
        /// Reads and writes go straight to the application's CurrentAccount, so OutlookApplication
        /// must be set before this is used.
        /// </summary>
        public IAccount OutlookCurrentAccount { get => OutlookApplication.CurrentAccount; private set => OutlookApplication.CurrentAccount = value; }

        #endregion

        #endregion Properties

        #region Methods

        #region Helper Methods

        private string GetCurrentSessionEmailAddress()
        {
            // Follows the session's current user to its address entry; it runs only when
            // CurrentSessionEmailAddress is first read.
            return OutlookApplication.Session.CurrentUser.AddressEntry.Address;
        }

        #endregion Helper Methods

        #region Public

        #region Initialization Methods

        /// <summary>
        /// The argument checks run on every call, even when already initialised: a credential is
        /// required unless current-or-default mode is asked for, and it is rejected in that mode.
        /// For example, (null, false) throws ArgumentNullException. Once initialised, later calls
        /// return Ok without reconnecting.
        /// </summary>
        private OutlookHresult Initialise(IOutlookAddinCredential outlookAddinCredential, bool allowCurrentOrDefaultProfile)
        {
            if (!allowCurrentOrDefaultProfile && outlookAddinCredential == null)
            {
                throw new ArgumentNullException(nameof(outlookAddinCredential));
            }

            if (allowCurrentOrDefaultProfile && outlookAddinCredential != null)
            {
                throw new ArgumentOutOfRangeException(nameof(allowCurrentOrDefaultProfile));
            }

            if (IsInitialised == false)
            {
                try
                {
                    // A null active instance ends initialisation with SecurityContextError,
                    // leaving the state uninitialised.
                    var currentOutlookApplication = Application.CreateFromActiveObject();
                    if (currentOutlookApplication == null)
                    {
                        return OutlookHresult.SecurityContextError;
                    }

                    if (!string.IsNullOrWhiteSpace(_outlookAddInProgId))
                    {
                        // When authentication through the add-in fails, its result code is
                        // returned as is; OutlookApplication stays null and IsInitialised stays
                        // false.
                        OutlookApplication = currentOutlookApplication.CreateFromComAddinWithAuthentication(_outlookAddInProgId, out OutlookHresult addResult);
                        if (OutlookApplication == null)
                        {
                            return addResult;
                        }
                    }

                    if (OutlookApplication == null)
                    {
                        OutlookApplication = currentOutlookApplication;
                    }

                    // Subscribing here lets an Outlook exit reset this object's state whether the
                    // application came from the add-in or from the active instance.
                    OutlookApplication.Exited += OnOutlookApplicationExited;

                    AllowCurrentOrDefaultProfile = allowCurrentOrDefaultProfile;

                    if (allowCurrentOrDefaultProfile)
                    {
                        var session = OutlookApplication.Session;
                        if (!session.IsLogon)
                        {
                            // Logon runs with a null profile only when no session is logged on
                            // yet, so an open session keeps its current profile.
                            session.Logon(null);
                        }
                    }
                    else
                    {
                        // The bool that Validate returns is not used here, so a mismatch does not
                        // fail initialisation; callers read
                        // HasMismatchedMailAccountAddressOrProfileName or the two mismatch flags
                        // instead.
                        Validate(outlookAddinCredential);
                    }
                }
                catch (System.Runtime.InteropServices.COMException exception)
                {
                    // E_FAIL is returned without being logged, while other COM errors are logged.
                    // In both cases the application is disposed and cleared, and the raw HRESULT
                    // is passed back through a uint cast into OutlookHresult.
                    int hr = exception.HResult;

                    //0x80004005 - E_FAIL
                    if (hr != unchecked((int)0x80004005))
                    {
                        Ixledor.Common.Lib.Infrastructure.Logging.Log.Exception(exception);
                    }

                    OutlookApplication?.Dispose();
                    OutlookApplication = null;

                    IsInitialised = false;
                    return (OutlookHresult)(uint)hr;
                }

                // Reached only on the success path, so any early return or COM error leaves the
                // object uninitialised.
                IsInitialised = true;
            }

            return OutlookHresult.Ok;
        }

        #endregion Initialization Methods

        #region Events

        protected virtual void OnOutlookApplicationExited()
        {
            OutlookApplicationExited?.Invoke(this, EventArgs.Empty);
        }

        #endregion Events

        #region Event Handlers

        /// <summary>
        /// Handles Outlook's own exit. Disposal and the public event happen only while an
        /// application is still held, so a second exit notification does nothing beyond clearing
        /// the flag.
        /// </summary>
        private void OnOutlookApplicationExited(object sender, EventArgs e)
        {
            IsInitialised = false;

            if (OutlookApplication == null)
            {
                return;
            }

            OutlookApplication.Dispose();
            OutlookApplication = null;

            OnOutlookApplicationExited();
        }

        #endregion Event Handlers

        #region Public

        #region Initialise

        public OutlookHresult Initialise()
        {
            return Initialise(null, true);
        }

        public OutlookHresult Initialise(IOutlookAddinCredential outlookAddinCredential)
        {
            return Initialise(outlookAddinCredential, false);
        }

        /// <summary>
        /// Wraps a caller-supplied COM object without subscribing to Exited and without touching
        /// the credential or mode, so an Outlook exit does not reset this object. When already
        /// initialised, the argument is ignored; the result is always true unless the null check
        /// throws.
        /// </summary>
        public bool Initialise(object comObjectApplication)
        {
            if (comObjectApplication == null)
            {
                throw new ArgumentNullException(nameof(comObjectApplication));
            }

            if (IsInitialised == false)
            {
                OutlookApplication = Application.Create(comObjectApplication);
                IsInitialised = true;
            }

            return true;
        }

        public OutlookHresult RestartOutlook()
        {
            if (IsInitialised)
            {
                // Unsubscribing before Quit keeps the exit handler from raising
                // OutlookApplicationExited for this deliberate shutdown.
                OutlookApplication.Exited -= OnOutlookApplicationExited;
                OutlookApplication.Quit();
                OutlookApplication?.Dispose();
                OutlookApplication = null;

                IsInitialised = false;
            }

            // Reuses the credential and mode from the previous initialisation, so the same profile
            // checks apply after the restart. Without a stored credential the current or default
            // profile is used.
            return Initialise(OutlookAddinCredential, AllowCurrentOrDefaultProfile || OutlookAddinCredential == null);
        }

        public void QuitOutlook()
        {
            // The mode and credential are reset before quitting, so a following RestartOutlook
            // uses the current or default profile.
            AllowCurrentOrDefaultProfile = true;
            OutlookAddinCredential = null;

            if (IsInitialised)
            {
                OutlookApplication.Exited -= OnOutlookApplicationExited;
                OutlookApplication.Quit();
                OutlookApplication?.Dispose();
                OutlookApplication = null;

                IsInitialised = false;
            }
        }


        #endregion Initialise

        #region Validation

        public bool Validate(IOutlookAddinCredential outlookAddinCredential)
        {
            // The credential is stored even when null, and a null credential returns false without
            // touching the session.
            OutlookAddinCredential = outlookAddinCredential;
            if (outlookAddinCredential == null)
            {
                return false;
            }

            var session = OutlookApplication.Session;
            if (session.IsLogon == false)
            {
                // The credential's profile is used only when no session is logged on; when one is
                // already open, its profile stays and is then compared below.
                session.Logon(outlookAddinCredential.MailProfileName);
            }

            // The account found by display name is written into the application's CurrentAccount,
            // even when the lookup returns null.
            OutlookCurrentAccount = session.GetAccountByDisplayName(outlookAddinCredential.MailAccountAddress);

            // The profile comparison ignores case under the invariant culture, so "Work" and
            // "WORK" match. In current-or-default mode, any non-null credential makes this method
            // return true whatever these flags hold.
            IsMismatchedMailProfileName = !string.Equals(session.CurrentProfileName, outlookAddinCredential.MailProfileName, StringComparison.InvariantCultureIgnoreCase);
            IsMismatchedMailAccountAddress = OutlookCurrentAccount == null;

            return !HasMismatchedMailAccountAddressOrProfileName;
        }

        #endregion Validation

        #region Public Functions

        public void SetCurrentUsersEmailAddress(string emailAddress)
        {
            // This does not clear the cached session address, so IsCurrentUserValid compares the
            // new value with the address read first.
            _currentUsersEmailAddress = emailAddress;
        }

        #endregion Public Functions

        #endregion Public

        #endregion Public

        #endregion Methods
    }
}
