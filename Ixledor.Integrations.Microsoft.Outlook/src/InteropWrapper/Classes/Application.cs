using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using Ixledor.Common.Lib.Infrastructure.Logging;
using Ixledor.Common.Lib.Registry;
using Ixledor.Integrations.Microsoft.Outlook.Enums;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Args;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Win32Api;
using Microsoft.Win32;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes {
	public class Application : BaseObject, IApplication {
		#region Fields

		private const int ComExitedEventDispId = 0xf007;
		private const int ComItemLoadEventDispId = 0xFBA7;
		private const int ComItemSendEventDispId = 0xF002;
		private const int ComMapiLogonCompleteEventDispId = 0xfa90;
		private const int ComNewMailExEventDispId = 0xfab5;
		private const int ComReminderEventDispId = 0xF004;
		private static readonly Guid EventInterfaceGuid = new Guid("0006302C-0000-0000-C000-000000000046");
		private const string ProgId = "Outlook.Application";
		private readonly ComExitedEventHandler _comExitedEventHandler;
		private readonly ComItemLoadEventHandler _comItemLoadEventHandler;
		private readonly ComItemSendEventHandler _comItemSendEventHandler;
		private readonly ComMapiLogonCompleteEventHandler _comMapiLogonCompleteEventHandler;
		private readonly ComNewMailExEventHandler _comNewMailExEventHandler;
		private readonly ComReminderEventHandler _comReminderEventHandler;
		private IComAddIns _comAddIns;
		private CultureInfo _cultureInfo;
		private Items _currentAccountFolderDrafted;
		private Items _currentAccountFolderInbox;
		private Items _currentAccountFolderSentItems;
		private IExplorers _explorers;
		private IExplorer _hiddenInboxExplorer;
		private IInspectors _inspectors;
		private ILanguageSettings _languageSettings;

		#endregion

		#region Events

		/// <summary>
		/// The folder's Items collection is fetched and hooked only when the first handler is
		/// added. The same Items object is kept in a field so that removing the last handler
		/// detaches from the exact object that was subscribed. The received and sent events below
		/// follow the same pattern.
		/// </summary>
		public event EventHandler<ItemEventArgs> CurrentAccountItemDrafted {
			add {
				if (InternalCurrentAccountItemDrafted == null) {
					_currentAccountFolderDrafted = (Items) CurrentAccount.DeliveryStore.GetDefaultFolder(OlDefaultFolders.OlFolderDrafts).Items;
					_currentAccountFolderDrafted.ItemAdd += OnCurrentAccountItemDrafted;
				}
				InternalCurrentAccountItemDrafted += value;
			}
			remove {
				InternalCurrentAccountItemDrafted -= value;
				// This assumes the add accessor ran first. Removing a handler that was never added
				// would find the field still null.
				if (InternalCurrentAccountItemDrafted == null) { _currentAccountFolderDrafted.ItemAdd -= OnCurrentAccountItemDrafted; }
			}
		}

		public event EventHandler<ItemEventArgs> CurrentAccountItemReceived {
			add {
				if (InternalCurrentAccountItemReceived == null) {
					_currentAccountFolderInbox = (Items) CurrentAccount.DeliveryStore.GetDefaultFolder(OlDefaultFolders.OlFolderInbox).Items;
					_currentAccountFolderInbox.ItemAdd += OnCurrentAccountItemReceived;
				}
				InternalCurrentAccountItemReceived += value;
			}
			remove {
				InternalCurrentAccountItemReceived -= value;
				if (InternalCurrentAccountItemReceived == null) { _currentAccountFolderInbox.ItemAdd -= OnCurrentAccountItemReceived; }
			}
		}

		public event EventHandler<ItemEventArgs> CurrentAccountItemSent {
			add {
				if (InternalCurrentAccountItemSent == null) {
					_currentAccountFolderSentItems = (Items) CurrentAccount.DeliveryStore.GetDefaultFolder(OlDefaultFolders.OlFolderSentMail).Items;
					_currentAccountFolderSentItems.ItemAdd += OnCurrentAccountItemSent;
				}
				InternalCurrentAccountItemSent += value;
			}
			remove {
				InternalCurrentAccountItemSent -= value;
				if (InternalCurrentAccountItemSent == null) { _currentAccountFolderSentItems.ItemAdd -= OnCurrentAccountItemSent; }
			}
		}

		public event EventHandler Exited {
			add {
				// AddHandler is called on every subscription and receives the delegate as it was
				// before the new value is added, which is null for the first subscriber. The event
				// adders below follow the same order.
				AddHandler(EventInterfaceGuid, InternalExited, _comExitedEventHandler, ComExitedEventDispId);
				InternalExited += value;
			}
			remove {
				InternalExited -= value;
				// RemoveHandler is called only after the last subscriber has left, so the COM sink
				// stays attached while any handler remains.
				if (InternalExited == null) { RemoveHandler(EventInterfaceGuid, InternalExited, _comExitedEventHandler, ComExitedEventDispId); }
			}
		}

		public event EventHandler ItemLoad {
			add {
				AddHandler(EventInterfaceGuid, InternalItemLoad, _comItemLoadEventHandler, ComItemLoadEventDispId);
				InternalItemLoad += value;
			}
			remove {
				InternalItemLoad -= value;
				if (InternalItemLoad == null) { RemoveHandler(EventInterfaceGuid, InternalItemLoad, _comItemLoadEventHandler, ComItemLoadEventDispId); }
			}
		}

		public event EventHandler<ItemSendEventArgs> ItemSend {
			add {
				AddHandler(EventInterfaceGuid, InternalItemSend, _comItemSendEventHandler, ComItemSendEventDispId);
				InternalItemSend += value;
			}
			remove {
				InternalItemSend -= value;
				if (InternalItemSend == null) { RemoveHandler(EventInterfaceGuid, InternalItemSend, _comItemSendEventHandler, ComItemSendEventDispId); }
			}
		}

		public event EventHandler MapiLogonComplete {
			add {
				AddHandler(EventInterfaceGuid, InternalMapiLogonComplete, _comMapiLogonCompleteEventHandler, ComMapiLogonCompleteEventDispId);
				InternalMapiLogonComplete += value;
			}
			remove {
				InternalMapiLogonComplete -= value;
				if (InternalMapiLogonComplete == null) {
					RemoveHandler(EventInterfaceGuid, InternalMapiLogonComplete, _comMapiLogonCompleteEventHandler, ComMapiLogonCompleteEventDispId);
				}
			}
		}

		public event EventHandler<NewMailExEventArgs> NewMailEx {
			add {
				AddHandler(EventInterfaceGuid, InternalNewMailEx, _comNewMailExEventHandler, ComNewMailExEventDispId);
				InternalNewMailEx += value;
			}
			remove {
				InternalNewMailEx -= value;
				if (InternalNewMailEx == null) { RemoveHandler(EventInterfaceGuid, InternalNewMailEx, _comNewMailExEventHandler, ComNewMailExEventDispId); }
			}
		}

		public event EventHandler<ReminderEventArgs> Reminder {
			add {
				AddHandler(EventInterfaceGuid, InternalReminder, _comReminderEventHandler, ComReminderEventDispId);
				InternalReminder += value;
			}
			remove {
				InternalReminder -= value;
				if (InternalReminder == null) { RemoveHandler(EventInterfaceGuid, InternalReminder, _comReminderEventHandler, ComReminderEventDispId); }
			}
		}

		private void OnExited() {
			if (InternalExited != null) { InternalExited(this, EventArgs.Empty); }
		}

		private event EventHandler InternalExited;

		private void OnCurrentAccountItemDrafted(object sender, ItemEventArgs e) {
			if (InternalCurrentAccountItemDrafted != null) { InternalCurrentAccountItemDrafted(this, e); }
		}

		private event EventHandler<ItemEventArgs> InternalCurrentAccountItemDrafted;

		private void OnCurrentAccountItemReceived(object sender, ItemEventArgs e) {
			if (InternalCurrentAccountItemReceived != null) { InternalCurrentAccountItemReceived(this, e); }
		}

		private event EventHandler<ItemEventArgs> InternalCurrentAccountItemReceived;

		private void OnCurrentAccountItemSent(object sender, ItemEventArgs e) {
			if (InternalCurrentAccountItemSent != null) { InternalCurrentAccountItemSent(this, e); }
		}

		private event EventHandler<ItemEventArgs> InternalCurrentAccountItemSent;

		private void OnItemLoad(object item) {
			if (InternalItemLoad != null) { InternalItemLoad(this, EventArgs.Empty); }
		}

		private event EventHandler InternalItemLoad;

		private delegate void ComExitedEventHandler();

		private delegate void ComItemLoadEventHandler(object item);

		/// <summary>
		/// The handlers receive the incoming cancel flag through the args. Whatever they leave in
		/// Cancel is written back to the ref parameter, which is how a subscriber stops the send.
		/// </summary>
		private void OnItemSend(object comItem, ref bool cancel) {
			EventHandler<ItemSendEventArgs> itemSendEvent = InternalItemSend;
			if (itemSendEvent == null) { return; }
			// The args object is disposed once all handlers have returned, so subscribers must not
			// keep it after the event.
			using (ItemSendEventArgs itemSendEventArgs = new ItemSendEventArgs(comItem, Application, cancel)) {
				itemSendEvent(this, itemSendEventArgs);
				cancel = itemSendEventArgs.Cancel;
			}
		}

		private event EventHandler<ItemSendEventArgs> InternalItemSend;

		private delegate void ComItemSendEventHandler(object item, ref bool cancel);

		private void OnMapiLogonComplete() {
			if (InternalMapiLogonComplete != null) { InternalMapiLogonComplete(this, EventArgs.Empty); }
		}

		private event EventHandler InternalMapiLogonComplete;

		private delegate void ComMapiLogonCompleteEventHandler();

		/// <summary>
		/// A single callback can carry several entry ids separated by commas, and each id raises
		/// its own event. Empty segments are dropped, so an empty string or ",," raises nothing.
		/// </summary>
		private void OnNewMailEx(string commaDelimitedEntryIds) {
			EventHandler<NewMailExEventArgs> newMailExEvent = InternalNewMailEx;

			if (newMailExEvent != null) {
				string[] entryIds = commaDelimitedEntryIds.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

				foreach (string entryId in entryIds) {
					NewMailExEventArgs newMailExEventArgs = new NewMailExEventArgs(entryId);
					newMailExEvent(this, newMailExEventArgs);
				}
			}
		}

		private event EventHandler<NewMailExEventArgs> InternalNewMailEx;

		private delegate void ComNewMailExEventHandler(string entryId);

		private void OnReminder(object item) {
			EventHandler<ReminderEventArgs> reminderEvent = InternalReminder;
			if (reminderEvent != null) {
				// Every reminder item is wrapped as an AppointmentItem, whatever kind of item
				// raised it.
				ReminderEventArgs reminderEventArgs = new ReminderEventArgs(new AppointmentItem(item, Application));
				reminderEvent(this, reminderEventArgs);
			}
		}

		private event EventHandler<ReminderEventArgs> InternalReminder;

		private delegate void ComReminderEventHandler(object item);

		#endregion

		#region Constructors, destructors

		/// <summary>
		/// The COM callbacks are stored in readonly fields so that AddHandler and RemoveHandler
		/// always receive the same delegate instance. This also keeps those delegates alive for as
		/// long as this wrapper exists.
		/// </summary>
		internal Application(object comObjectApplication) : base(comObjectApplication, null) {
			_comExitedEventHandler = OnExited;
			_comItemLoadEventHandler = OnItemLoad;
			_comItemSendEventHandler = OnItemSend;
			_comMapiLogonCompleteEventHandler = OnMapiLogonComplete;
			_comNewMailExEventHandler = OnNewMailEx;
			_comReminderEventHandler = OnReminder;
		}

		public static Application Create(object comObjectApplication) { return new Application(comObjectApplication); }
		/// <summary>
		/// By default this only attaches to a running instance and returns null if none is found. A
		/// new process is started only when allowCreateInstance is true, and only after attaching
		/// failed or was skipped.
		/// </summary>
		public static Application Create(bool getActiveObject = true, bool allowCreateInstance = false) {
			object comObject = null;

			if (getActiveObject) {
				try {
					comObject = Marshal.GetActiveObject(ProgId);
				} catch (COMException ) { }
			}

			if (allowCreateInstance && comObject == null) {
				comObject = Activator.CreateInstance(Type.GetTypeFromProgID(ProgId));
			}

			return comObject != null ? new Application(comObject) : null;
		}

		/// <summary>
		/// This makes at most three attempts with a one-second pause between failures, so it waits
		/// about two seconds plus the call time before returning null. No pause follows the last
		/// attempt.
		/// </summary>
		public static Application CreateFromActiveObject() {
			int counter = 0;
			object comObject = null;
			do {
				try {
					counter++;
					comObject = Marshal.GetActiveObject(ProgId);
				} catch (COMException ) {
					// Outlook is not running, or there is timeout while waiting for response from Outlook
					// Retry a couple of times after a short pause
					if (counter < 3) { Thread.Sleep(1000); }
				}
			} while (counter < 3 && comObject == null);
			return comObject != null ? new Application(comObject) : null;
		}

		/// <summary>
		/// Use COM Add-In to create an Outlook instance if the ComAdd-In Authentication is successful.
		/// </summary>
		/// <param name="comAddInProgId">The COM Add-In program id from the Registry.</param>
		/// <param name="outlookHresult">Out parameter that returns a status code that is useful to determine root cause of failures.</param>
		/// <returns>An Outlook instance if the authentication is successful, otherwise null.</returns>
		/// <remarks>In the VSTO Outlook Project (Add-On), there is a method called ElevateSecurity. This method can be called to escalate an exising instance of Outlook, but it is obsolete per MSDN documentation and not guaranteed to resolve the "A Program is trying to automatically send e-mail" dialog The hack is to invoke methods of the COM AddIn object. This will cause Outlook to treat the client machine more trusting and will prevent the 'A program...' dialog from being displayed. It seems that Outlook does not always trust an exising instance of Outlook especially when an application program needs to login to the MAPI and displays several dialogs.</remarks>
		public Application CreateFromComAddinWithAuthentication(string comAddInProgId, out OutlookHresult outlookHresult) {
			// Get the ComAdd-In
			IComAddIn comAddIn = ComAddIns.FirstOrDefault(i => i.ProgId == comAddInProgId && i.Connect);

			// The predicate above already requires Connect, so only the null check can be true
			// here. The Connect test is kept as a guard in case the lookup changes.
			if (comAddIn == null || !comAddIn.Connect) {
				// The COM Add-In is not installed or not connected.
				outlookHresult = OutlookHresult.VstoNotInstalled;
				return null;
			}

			// A connected add-in whose Object is null cannot take part in the handshake, so the
			// method stops before any property is written.
			if (comAddIn.Object == null) {
				// A Modal Dialog is open in this Outlook process. Close all Modal Dialogs and try again.
				// To troubleshoot, attach a debugger to a running Outlook and enumerate open windows.
				// Look for OUTBAR, any Modal window such as a password dialog, etc.
				// See http://www.codeproject.com/Articles/9961/Enumerating-Top-Level-Windows for details
				outlookHresult = OutlookHresult.ModalDialogOpen;
				return null;
			}

			// Pack the data that will be returned by the COM Add-In
			string binaryDataGuid = Guid.NewGuid().ToString();
			BinaryDataHelper dataSerializer = new BinaryDataHelper(binaryDataGuid);
			// The add-in's own object is used as a shared buffer. Setting AccessibleName first
			// gives it the session id, and setting Text then delivers the packed message under
			// that id. Reading Tag afterwards returns the application object the add-in chose to
			// hand back.
			dynamic dataBuffer = comAddIn.Object;
			// The message is the add-in ProgId and the current tick count joined by an underscore,
			// such as "MyAddIn.Connect_638000000000000000". The tick count makes each handshake
			// unique, and the packing is keyed by the fresh Guid above.
			string helloMessage = dataSerializer.PackBase64String(string.Format("{0}_{1}", comAddInProgId, DateTime.Now.Ticks), false);
			dataBuffer.AccessibleName = binaryDataGuid;
			dataBuffer.Text = helloMessage;

			// The controller and the COM Add-In has established a session. Retrieve a dynamic application COM object.
			object helloApplication = dataBuffer.Tag;
			// Both buffer properties are reset once Tag has been read, so no session id or message
			// stays on the add-in object for a later caller to reuse.
			dataBuffer.AccessibleName = null;
			dataBuffer.Text = null;

			// A null Tag means the add-in rejected the message. In that case no Application
			// wrapper is created and the status tells the caller why.
			if (helloApplication == null) {
				// The HelloApplication property has been dropped because the authentication authorization had failed.
				outlookHresult = OutlookHresult.AuthenticationFailed;
				return null;
			}

			Application applicationInstance = Create(helloApplication);
			outlookHresult = OutlookHresult.Ok;
			return applicationInstance;
		}

		/// <summary>
		/// The finalizer runs the same Dispose path, and Dispose returns early if it has already
		/// run.
		/// </summary>
		~Application() { Dispose(); }

		#endregion

		#region Properties

		/// <summary>
		/// Gets the set of COM Add-Ins of the Outlook application.
		/// </summary>
		public IComAddIns ComAddIns { get { return _comAddIns ?? (_comAddIns = new ComAddIns(ComObject.COMAddIns, Application)); } }

		/// <summary>
		/// A new culture object is built on every read. CreateSpecificCulture returns a writable
		/// instance, which allows the short time pattern to be overridden with a 12-hour format.
		/// </summary>
		public CultureInfo CultureInfo {
			get {
				CultureInfo cultureInfo = CommonUtilsHelper.GetSystemCurrentCultureInfo();
				cultureInfo = CultureInfo.CreateSpecificCulture(cultureInfo.Name);
				cultureInfo.DateTimeFormat.ShortTimePattern = "h:mm tt";
				CultureInfo processCultureInfo = CultureInfo.CurrentCulture;

				// A line is logged when the system culture differs from the process culture,
				// either in name or in short date pattern. It is also logged on the first read and
				// whenever the system culture changed since the last read.
				if (_cultureInfo == null ||
					cultureInfo.Name != processCultureInfo.Name ||
					cultureInfo.DateTimeFormat.ShortDatePattern != processCultureInfo.DateTimeFormat.ShortDatePattern ||
					cultureInfo.Name != _cultureInfo.Name ||
					cultureInfo.DateTimeFormat.ShortDatePattern != _cultureInfo.DateTimeFormat.ShortDatePattern) {
					Log.Info(string.Format("Process CultureInfo: Region=LCID:{0}/'{1}'\r\n", processCultureInfo.LCID, processCultureInfo.Name) +
						string.Format("Windows CultureInfo: Region=LCID:{0}/'{1}'", cultureInfo.LCID, cultureInfo.Name));
				}

				// The cached value is used only for that comparison. Callers always get the
				// freshly built culture.
				_cultureInfo = cultureInfo;
				return cultureInfo;
			}
		}

		public IAccount CurrentAccount { get; set; }

		public string DefaultProfileName { get { return ComObject.DefaultProfileName; } }

		public IExplorers Explorers { get { return _explorers ?? (_explorers = new Explorers(ComObject.Explorers, Application)); } }

		public IInspectors Inspectors { get { return _inspectors ?? (_inspectors = new Inspectors(ComObject.Inspectors, Application)); } }

		/// <summary>
		/// A hidden Inbox Explorer that ensures Outlook stays opened after COM cleanup to make background messaging more efficient.
		/// </summary>
		public bool IsKeepingOutlookOpened { get; private set; }

		public bool IsTrusted { get { return ComObject.IsTrusted; } }
		public ILanguageSettings LanguageSettings { get { return _languageSettings ?? (_languageSettings = new LanguageSettings(ComObject.LanguageSettings, Application)); } }
		public string ProductCode { get { return ComObject.ProductCode; } }
		public string Version { get { return ComObject.Version; } }

		/// <summary>
		/// This reports only whether the ProgId is registered, not whether the client is running.
		/// </summary>
		public static bool IsInstalled { get { return Type.GetTypeFromProgID(ProgId) != null; } }

		public static bool IsOutlookWindowAvailable { get { return OutlookWin32Window.IsOutlookWindowAvailable(null); } }

		#endregion

		#region Methods

		public IExplorer ActiveExplorer() {
			dynamic activeExplorer = ComObject.ActiveExplorer();
			return activeExplorer != null ? new Explorer(activeExplorer, Application) : null;
		}

		public IInspector ActiveInspector() {
			dynamic activeInspector = ComObject.ActiveInspector();
			return activeInspector != null ? new Inspector(activeInspector, Application) : null;
		}

		public IAppointmentItem CreateAppointmentItem() {
			dynamic appointmentItem = ComObject.CreateItem(OlItemType.OlAppointmentItem);
			return new AppointmentItem(appointmentItem, Application);
		}

		public IContactItem CreateContactItem() {
			dynamic contactItem = ComObject.CreateItem(OlItemType.OlContactItem);
			return new ContactItem(contactItem, Application);
		}

		public IDistributionListItem CreateDistributionListItem() {
			dynamic distributionListItem = ComObject.CreateItem(OlItemType.OlDistributionListItem);
			return new DistributionListItem(distributionListItem, Application);
		}

		public IMailItem CreateItemFromTemplate(string templatePath) {
			dynamic item = ComObject.CreateItemFromTemplate(templatePath);
			return ItemWrapperFactory.GetItemWrapper(item, Application) as IMailItem;
		}

		public IJournalItem CreateJournalItem() {
			dynamic journalItem = ComObject.CreateItem(OlItemType.OlJournalItem);
			return new JournalItem(journalItem, Application);
		}

		public IMailItem CreateMailItem() {
			dynamic mailItem = ComObject.CreateItem(OlItemType.OlMailItem);
			return new MailItem(mailItem, Application);
		}

		public INoteItem CreateNoteItem() {
			dynamic noteItem = ComObject.CreateItem(OlItemType.OlNoteItem);
			return new NoteItem(noteItem, Application);
		}

		public IPostItem CreatePostItem() {
			dynamic postItem = ComObject.CreateItem(OlItemType.OlPostItem);
			return new PostItem(postItem, Application);
		}

		public ITaskItem CreateTaskItem() {
			dynamic taskItem = ComObject.CreateItem(OlItemType.OlTaskItem);
			return new TaskItem(taskItem, Application);
		}

		/// <summary>
		/// Handlers are removed before the hidden explorer is closed, so no callbacks arrive while
		/// the rest of the object is being cleared.
		/// </summary>
		public override void Dispose() {
			if (IsDisposed) { return; }

			RemoveAllHandlers();

			if (_hiddenInboxExplorer != null) {
				try {
					_hiddenInboxExplorer.Close();
				} catch (COMException ) {
					// Outlook could have already been closed by the user in which case we will get the following exception:
					// An unhandled exception of type 'System.Runtime.InteropServices.COMException' occurred in Microsoft.Office.Interop.Outlook.dll
					// Additional information: The RPC server is unavailable. (Exception from HRESULT: 0x800706BA)'
				} catch (InvalidCastException ) {
				} finally {
					// The field is cleared even when Close throws, so a later KeepOutlookOpened
					// will not reuse a dead explorer.
					_hiddenInboxExplorer = null;
				}
			}

			Clear();
			IsDisposed = true;

			GC.SuppressFinalize(this);
			GC.WaitForPendingFinalizers();
		}

		/// <summary>
		/// This requires CurrentAccount to be set, and the same holds for the three current-account
		/// events.
		/// </summary>
		public IFolder GetDefaultFolderOfCurrentAccount(OlDefaultFolders folderType) { return CurrentAccount.DeliveryStore.GetDefaultFolder(folderType); }

		public INameSpace GetNamespace(string type) {
			dynamic nameSpace = ComObject.GetNamespace(type);
			return nameSpace != null ? new NameSpace(nameSpace, Application) : null;
		}

		public static string GetOutlookCurrentVersionProgId() {
			string subKey = string.Format("{0}\\CurVer", ProgId);
			// Returns null when the CurVer key or its value is absent. GetOutlookProfiles then
			// returns an empty list.
			return RegistryManager.GetStringValue(Registry.ClassesRoot, subKey, null);
		}

		public static IList<string> GetOutlookProfiles() {
			List<string> profiles = new List<string>();

			string currentVersionProgId = GetOutlookCurrentVersionProgId();
			if (currentVersionProgId != null && currentVersionProgId.StartsWith(ProgId, StringComparison.InvariantCultureIgnoreCase)) {
				// Extract the version number. For example "Outlook.Application.14", extract "14.0"
				double currentVersionNumber;
				// The version is read from after "Outlook.Application.", so
				// "Outlook.Application.16" gives 16 and the path uses "16.0". A suffix that does
				// not parse leaves the list empty.
				if (double.TryParse(currentVersionProgId.Substring(ProgId.Length + 1), out currentVersionNumber)) {
					// If the version number is less than 15.0, Outlook version is Outlook 2010 or below which has a different registry path
					profiles = RegistryManager.GetSubkeyNames(currentVersionNumber < 15 ?
						@"Software\Microsoft\Windows NT\CurrentVersion\Windows Messaging Subsystem\Profiles" :
						string.Format(@"Software\Microsoft\Office\{0:0.0}\Outlook\Profiles", currentVersionNumber));
				}
			}

			return profiles;
		}

		/// <summary>
		/// Creates a hidden Outlook Inbox Explorer to ensure Outlook stays opened when invoking Explorer.Close on a Explorer that is created by this application.
		/// </summary>
		/// <remarks>
		/// If someone clicks on outlook icon on desktop its an explorer with default folder. Hence, to mimic the behavior, explicitly keep the outlook process alive by creating an hidden explorer.
		/// Details at http://msdn.microsoft.com/en-us/library/ms268905.aspx?cs-lang=csharp#code-snippet-1
		/// </remarks>
		public void KeepOutlookOpened() {
			// Repeated calls do nothing once a hidden explorer exists, so at most one is created
			// per wrapper.
			if (IsKeepingOutlookOpened) { return; }
			IFolder inboxFolder = Session.GetDefaultFolder(OlDefaultFolders.OlFolderInbox);
			_hiddenInboxExplorer = Explorers.Add(inboxFolder, OlFolderDisplayMode.OlFolderDisplayNormal);
			// We do not want the main Outlook window to be visible! But, sadly, this is not supported through the interop assemblies.
			//The hack is to use SHOWWINDOW with the nCmdShow parameter set to SW_HIDE to truly hide the main inbox window. We use the Windows API through the .NET interop mechanism.
			// Do not Activate on the hidden explorer
			// Hide the window only if this is the very first explorer we are creating. Otherwise we will hide someone else's Explorer window.
			if (Explorers.Count == 1) { OutlookWin32Window.HideOutlookWindow(_hiddenInboxExplorer); }
			// The flag is set even when the window was not hidden because other explorers were
			// already open.
			IsKeepingOutlookOpened = true;
		}

		/// <summary>
		/// Closes Outlook.
		/// </summary>
		public void Quit() {
			// Quit errors are swallowed, so the call also returns quietly when the process is
			// already gone.
			try {
				ComObject.Quit();
			} catch (COMException ) {
			} catch (InvalidCastException ) {
				// This is an error that can be produced by the Microsoft.Office.Interop.Outlook library.
				//'Unable to cast COM object of type 'System.__ComObject' to interface type 'Microsoft.Office.Interop.Outlook.ApplicationClass' due to the following error: No such interface supported. (Exception from HRESULT: 0x80004002 (E_NOINTERFACE)).'
			}
		}

		/// <summary>
		/// Quits a running Outlook instance, if any, ignoring all errors.
		/// </summary>
		public static void Close() {
			// Every exception is ignored, including when no running instance is found. The method
			// never reports whether anything was closed.
			try {
				dynamic runningInstance = Marshal.GetActiveObject(ProgId);
				if (runningInstance != null) { runningInstance.Quit(); }
			} catch {
			}
		}

		#endregion
	}
}
