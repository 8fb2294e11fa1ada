/*
 * Creates, tracks and closes a user's session record through the session DAO, and watches it with
 * a periodic timer. The constructor that takes a user name opens the session straight away. When
 * the result is a valid session, a timer starts, and each tick asks the DAO for the session's
 * current state. Any state other than valid raises SessionExpired, while a
 * remote-session-not-found result reopens the session with the stored user name. The other methods
 * read session rows, copy each row's record image permission group from the user manager when one
 * is registered, and close sessions per user.
 */
namespace Ixledor.Dramevio.BusinessLogic
{
	#region Using Directives

	using Ixledor.Common.Interfaces.Adaptors;
	using Ixledor.Common.Interfaces.BusinessObjects;
	using Ixledor.Common.Interfaces.DataAccessObjects;
	using Ixledor.Common.Interfaces.Validators;
	using Ixledor.Common.Lib.Enums;
	using Ixledor.Common.Lib.Infrastructure;
	using Ixledor.Common.Managers;
	using Ixledor.Dramevio.Adaptors;
	using Ixledor.Dramevio.BusinessObjects;
	using Ixledor.Dramevio.DataAccessObjects;
	using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
	using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
	using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
	using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
	using Ixledor.Dramevio.Lib.Common;
	using System;
	using System.Collections.Generic;
	using System.Timers;

	#endregion

	public class SessionItemManager
		: BaseBusinessObjectManager
		<
			ISessionItem,
			SessionItem,
			ISessionItemSelectDto,
			ISessionItemDto
		>, ISessionItemManager
	{
		#region Private Members

		private readonly ISessionItemDao _dao;
		/// <summary>
		/// Replaced, with the old instance stopped, unhooked and disposed, each time
		/// InitiateSessionTimer runs.
		/// </summary>
		private Timer _sessionCheckTimer; // periodically checks that the session is still valid
		private ISessionItem _sessionData; // session data
		private readonly DramevioApplicationId _applicationId;

		private readonly bool _requiresDramevio;
		/// <summary>
		/// Consumed by the first InitiateSession only; it is cleared afterwards, so any later
		/// re-initiation asks the DAO for a fresh session.
		/// </summary>
		private Guid? _existingSessionGuid;
		private readonly string _location;

		/// <summary>
		/// Guards OnSessionCheckTimer so that a tick arriving while a check is still running
		/// returns at once.
		/// </summary>
		private bool _checkingSession;
		private string _sessionError;
		/// <summary>
		/// Once set by a failed check, every later tick returns without contacting the DAO,
		/// although the timer keeps firing.
		/// </summary>
		private bool _sessionFailed;

		private readonly int _licenseCount;
		private readonly bool _isRemoteSession;

		private readonly string _userName;

		#endregion

		#region Events

		public event EventHandler<SessionState> SessionExpired;

		#endregion

		#region Constructors

		/// <summary>
		/// Opens the session during construction, so State and SessionGuid are populated as soon as
		/// this constructor returns.
		/// </summary>
		public SessionItemManager(
			string userName,
			DramevioApplicationId applicationId,
			int licenseCount,
			bool requiresDramevio,
			Guid? existingSessionGuid,
			string location,
			bool isRemoteSession) 
			: this(new SessionItemDao(), new SessionItemAdaptor())
		{
			_existingSessionGuid = existingSessionGuid;
			_requiresDramevio = requiresDramevio;
			_applicationId = applicationId;
			// Takes the DAO back from the base class, which received the SessionItemDao created by
			// the chained constructor.
			_dao = (ISessionItemDao)Dao;
			_location = location;

			_licenseCount = licenseCount;

			_isRemoteSession = isRemoteSession;
			_userName = userName;

			InitiateSession(userName);
		}

		public SessionItemManager() : this(new SessionItemDao(), new SessionItemAdaptor())
		{
		}

		public SessionItemManager(
			IDataProxy dataProxy = null,
			ManagerOptionMode? managerOptionMode = null)
			: this(new SessionItemDao(dataProxy), new SessionItemAdaptor(), managerOptionMode)
		{
		}

		public SessionItemManager(
			IUserProxy userProxy = null,
			IDataProxy dataProxy = null,
			ManagerOptionMode? managerOptionMode = null)
			: this(new SessionItemDao(dataProxy), new SessionItemAdaptor(), managerOptionMode, userProxy)
		{
		}

		/// <summary>
		/// The initializer runs before any constructor body, so the first InitiateSession sends the
		/// construction time; a value set later only affects re-initiations.
		/// </summary>
		public DateTime LocalDateTime { get; set; } = DateTime.Now;

		public SessionItemManager(ISessionItemDao dao
			, ICommonWorkspaceAdaptor<ISessionItem, ISessionItemSelectDto, ISessionItemDto> adaptor = null
			, ManagerOptionMode? managerOptionMode = null
			, IUserProxy userProxy = null)
			: base(dao, adaptor, managerOptionMode, userProxy)
		{
			_dao = dao;

			// Without a registered IUserManager, UserManager stays null and the permission-group
			// methods below do nothing.
			if (IoC.IsRegistered<IUserManager>())
			{
				this.UserManager = IoC.Resolve<IUserManager>();
			}
		}
		#endregion

		private IUserManager UserManager { get; }

		#region Public Properties

		public SessionState State
		{
			// Returns -1 cast to SessionState when no session has been initialised yet.
			get { return (_sessionData == null) ? (SessionState)(-1) : _sessionData.SessionState; }
		}

		public Guid? SessionGuid
		{
			get { return _sessionData?.SessionGuid; }
		}

		public bool IsDisabled { get; private set; }
		public bool IsTerminated { get; private set; }

		public ISessionItem SessionData
		{
			get { return _sessionData; }
		}

		#endregion

		#region Private Methods

		private SessionState InitiateSession(string userName)
		{
			// The existing guid is passed only when it has a value other than Guid.Empty. For
			// example, null gives null == false, which is false, so null is sent; Guid.Empty gives
			// true == false, so null is sent; any other guid gives false == false and is sent.
			_sessionData = RunToAdaptor(() => _dao.InitialiseSession(userName, _licenseCount, _location, _existingSessionGuid?.Equals(Guid.Empty) == false ? _existingSessionGuid : null,
				false, (byte)_applicationId, _requiresDramevio, _isRemoteSession, LocalDateTime));

			// The timer runs only for a valid session; any other state is returned without
			// monitoring.
			if (_sessionData.SessionState == SessionState.ValidSession)
				InitiateSessionTimer();

			_existingSessionGuid = null;

			return _sessionData.SessionState;
		}

		private void InitiateSessionTimer()
		{
			// Once DisableTimer has been called, no new timer is created, including on
			// re-initiation after RemoteSessionNotFound.
			if (IsDisabled)
				return;

			if (_sessionCheckTimer != null)
			{
				_sessionCheckTimer.Stop();
				_sessionCheckTimer.Elapsed -= OnSessionCheckTimer;
				_sessionCheckTimer.Dispose();
			}
			_sessionCheckTimer = new Timer();
			_sessionCheckTimer.Elapsed += OnSessionCheckTimer;
			// System.Timers.Timer intervals are in milliseconds, so checks run roughly once a
			// minute. The timer's AutoReset default keeps it repeating.
			_sessionCheckTimer.Interval = 60002.5;
			_sessionCheckTimer.Start();
		}

		/// <summary>
		/// Validates the current session and raises SessionExpired if it is no longer valid.
		/// </summary>
		private void OnSessionCheckTimer(object sender, EventArgs e)
		{
			// Elapsed is raised on a thread-pool thread, so this handler can run alongside callers
			// of the public methods.
			if (_checkingSession || _sessionFailed)
				return;

			_checkingSession = true;

			try
			{
				var state = ValidateCurrentSession();

				if (state != SessionState.ValidSession)
				{
					// Subscribers are told about every non-valid state, not only expiry.
					OnSessionChanged(state);
				}
			}
			catch (Exception ex)
			{
				// Exceptions are not rethrown from the timer thread; the message is kept and
				// monitoring stops through _sessionFailed.
				_sessionError = ex.Message;
				_sessionFailed = true;
			}
			finally
			{
				_checkingSession = false;
			}
		}

		private SessionState ValidateCurrentSession()
		{
			if (_sessionData == null)
				throw new NullReferenceException("_sessionData in SessionItemManager is null.");

			// The DAO returns a raw value that is cast to SessionState.
			var state = (SessionState)_dao.CheckSession(_sessionData.SessionGuid.ToString());
			if (state == SessionState.RemoteSessionNotFound)
				state = InitiateSession(_userName);
			return state;
		}

		protected virtual void OnSessionChanged(SessionState sessionState)
		{
			SessionExpired?.Invoke(this, sessionState);
		}

		#endregion
		#region Public methods.

		#region Overrides.

		protected override IBaseDataValidator<ISessionItem> GetDataValidator()
		{
			return null;
		}

		#endregion

		private void SetAllRecordImagePermissionGroup(IEnumerable<ISessionItem> items)
		{
			if (this.UserManager == null)
				return;

			foreach (var item in items)
			{
				SetRecordImagePermissionGroup(item);
			}
		}

		private void SetRecordImagePermissionGroup(ISessionItem item)
		{
			if (this.UserManager != null)
			{
				// Looks up the session's user by UserId and copies that user's record image
				// permission group onto the session item.
				item.RecordImagePermissionGroup = this.UserManager.ItemById(item.UserId).RecordImagePermissionGroup;
			}
		}

		public void TerminateSession()
		{
			_dao.CloseSession(_sessionData.SessionGuid.ToString());
			IsTerminated = true;
		}

		public void DisableTimer()
		{
			_sessionCheckTimer?.Stop();
			// Also stops InitiateSessionTimer from creating a replacement timer later.
			IsDisabled = true;
		}

		public ICollection<ISessionItem> SelectAll()
		{
			var sessionItems = RunToListAdaptor(() => _dao.SelectAll());
			SetAllRecordImagePermissionGroup(sessionItems);
			return sessionItems;
		}

		public ISessionItem Select(int userId)
		{
			var sessionItem = RunToAdaptor(() => _dao.Select(userId));
			if (sessionItem != null)
				SetRecordImagePermissionGroup(sessionItem);

			return sessionItem;
		}

		public void OverrideSessionState(SessionState sessionState)
		{
			_sessionData.SessionState = sessionState;
		}

		public bool CloseForUser(int userId)
		{
			var result = _dao.CloseForUser(userId);
			if (result)
			{
				// Walks backwards so that removing an entry does not shift the indexes still to be
				// visited.
				for (var index = Items.Count - 1; index >= 0; index--)
				{
					if (Items[index].UserId == userId)
					{
						RemoveItem(Items[index]);
					}
				}
			}

			return result;
		}
		#endregion
	}
}
