using System;
using System.Runtime.Serialization;

using Ixledor.Dramevio.Interfaces.Settings.UserPreferences;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Diary;
using Ixledor.Dramevio.Lib.Users;

namespace Ixledor.Dramevio.BusinessObjects.UserPreferences
{
	/// <summary>Class representing the user appointment preferences.</summary>
	[DataContract]
	public class UserAppointmentPreferences : BaseUserPreferences, IUserAppointmentPreferences
	{
		#region Private Members

		/// <summary>
		/// Setters in this Include and check-interval group have no equality guard, so OnChanged
		/// fires on every assignment, even of the same value.
		/// </summary>
		private int _appointmentDaysOld;
		private bool _includeCalls;
		private bool _includeMeetings;
		private bool _includeGeneral;
		/// <summary>
		/// Left at 0 by the constructor; only stored data or a caller sets the check interval.
		/// </summary>
		private int _appointmentCheckIntervalSeconds;
		private bool _checkForAppointments;

		private int _defaultCallTypeId;
		private int _defaultCallMeetingId;
		private bool _isCallPrivateByDefault;
		private bool _isMeetingPrivateByDefault;
		private SideBarArea _sideBarView;
		private CalendarViewType _defaultView;

		private bool _isWorkingMonday;
		private bool _isWorkingTuesday;
		private bool _isWorkingWednesday;
		private bool _isWorkingThursday;
		private bool _isWorkingFriday;
		private bool _isWorkingSaturday;
		private bool _isWorkingSunday;
		private DayOfWeek _startDayOfWeek;
		private TimeSpan _workStartTime;
		private TimeSpan _workEndTime;

		private bool _showGeneral;
		private bool _showMeetings;
		private bool _showGeneralCalls;
		private bool _showPriorityCalls;
		private bool _showDeclinedAppointments;
		private bool _showCancelledAppointments;

		private int[] _multiCalendarUserPinnedIdList;

		private AppointmentType _defaultAppointmentType;

		#endregion

		#region Constructor

		/// <summary>
		///     Construct a new instance of this business object.
		/// </summary>
		public UserAppointmentPreferences()
		{
			_includeGeneral = true;
			_includeMeetings = true;
			_includeCalls = true;

			// Appointments up to 180 days old are shown by default.
			_appointmentDaysOld = 180;

			// Calls default to private and meetings to public.
			_isCallPrivateByDefault = true;
			_isMeetingPrivateByDefault = false;
			_sideBarView = SideBarArea.Diary;

			// A default working day of 09:00 to 17:00. Nothing here checks that the end stays
			// after the start.
			_workStartTime = new TimeSpan(9, 0, 0); // 0900 hrs
			_workEndTime = new TimeSpan(17, 0, 0); // 1700 hrs
			_startDayOfWeek = DayOfWeek.Monday;

			// Default calendar opens on the work week, matching the Monday-to-Friday working days
			// set below.
			_defaultView = CalendarViewType.WorkWeek;
			_defaultAppointmentType = AppointmentType.Meeting;

			_isWorkingMonday = true;
			_isWorkingTuesday = true;
			_isWorkingWednesday = true;
			_isWorkingThursday = true;
			_isWorkingFriday = true;
			_isWorkingSaturday = false;
			_isWorkingSunday = false;

			// General calls, declined and cancelled appointments stay hidden by default because
			// their fields are left false.
			_showGeneral = true;
			_showMeetings = true;
			_showPriorityCalls = true;
		}

		#endregion

		#region Properties

		#region Include property

		/// <summary>Gets or sets a value determining whether General appointments will be displayed in the result set.</summary>
		[DataMember(Name = "IncludeGeneral")]
		public bool IncludeGeneral
		{
			get => _includeGeneral;
			set
			{
				_includeGeneral = value;
				OnChanged();
			}
		}

		/// <summary>Gets or sets a value determining whether Meetings will be displayed in the result set.</summary>
		[DataMember(Name = "IncludeMeetings")]
		public bool IncludeMeetings
		{
			get => _includeMeetings;
			set
			{
				_includeMeetings = value;
				OnChanged();
			}
		}

		/// <summary>Gets or sets a value determining whether Calls will be displayed in the result set.</summary>
		[DataMember(Name = "IncludeCalls")]
		public bool IncludeCalls
		{
			get => _includeCalls;
			set
			{
				_includeCalls = value;
				OnChanged();
			}
		}

		#endregion

		#region - Appointment flags -
		/// <summary>Gets or sets the old days that appointments will be shown for.</summary>
		[DataMember(Name = "AppointmentDaysOld")]
		public int AppointmentDaysOld
		{
			get => _appointmentDaysOld;
			set
			{
				_appointmentDaysOld = value;
				OnChanged();
			}
		}


		#endregion

		#region - Appointment Check Interval -
		/// <summary>The number of seconds between checks on appointments for this user.</summary>
		[DataMember(Name = "AppointmentCheckIntervalSeconds")]
		public int AppointmentCheckIntervalSeconds
		{
			get => _appointmentCheckIntervalSeconds;
			set
			{
				_appointmentCheckIntervalSeconds = value;
				OnChanged();
			}
		}

		/// <summary>Flag determining if we should check for appointments.</summary>
		[DataMember(Name = "CheckForAppointments")]
		public bool CheckForAppointments
		{
			get => _checkForAppointments;
			set
			{
				_checkForAppointments = value;
				OnChanged();
			}
		}
		#endregion

		#region - Call Setttings -

		/// <summary>The default call type id for the logged in user.</summary>
		[DataMember(Name = "DefaultCallTypeId")]
		public int DefaultCallTypeId
		{
			get => _defaultCallTypeId;
			set
			{
				if (_defaultCallTypeId == value) return;
				_defaultCallTypeId = value;
				OnChanged();
			}
		}

		/// <summary>The default meeting type id for the logged in user.</summary>
		[DataMember(Name = "DefaultMeetingTypeId")]
		public int DefaultMeetingTypeId
		{
			get => _defaultCallMeetingId;
			set
			{
				if (_defaultCallMeetingId == value) return;
				_defaultCallMeetingId = value;
				OnChanged();
			}
		}

		/// <summary>Gets or sets the is call private by default.</summary>
		[DataMember(Name = "IsCallPrivateByDefault")]
		public bool IsCallPrivateByDefault
		{
			get => _isCallPrivateByDefault;
			set
			{
				if (_isCallPrivateByDefault == value) return;
				_isCallPrivateByDefault = value;
				OnChanged();
			}
		}

		/// <summary>Gets or sets the is meeting private by default.</summary>
		[DataMember(Name = "IsMeetingPrivateByDefault")]
		public bool IsMeetingPrivateByDefault
		{
			get => _isMeetingPrivateByDefault;
			set
			{
				if (_isMeetingPrivateByDefault == value) return;
				_isMeetingPrivateByDefault = value;
				OnChanged();
			}
		}

		#endregion

		#region - SideBar / Diary Area Settings -

		/// <summary>
		///     Gets or sets a value representing the view to display by default when the user navigates to the Diary section.
		/// </summary>
		[DataMember(Name = "SideBarView")]
		public SideBarArea SideBarView
		{
			get => _sideBarView;
			set
			{
				if (_sideBarView == value) return;
				_sideBarView = value;
				OnChanged();
			}
		}

		/// <summary>Gets or sets the default view timeframe for the calendar.</summary>
		[DataMember(Name = "DefaultView")]
		public CalendarViewType DefaultView
		{
			get => _defaultView;
			set
			{
				if (_defaultView == value) return;
				_defaultView = value;
				OnChanged();
			}
		}

		/// <summary>Gets or sets the value indicating the default appointment type when the user presses"New Call/Meeting".</summary>
		[DataMember(Name = "DefaultAppointmentType")]
		public AppointmentType DefaultAppointmentType
		{
			get => _defaultAppointmentType;
			set
			{
				if (_defaultAppointmentType == value) return;
				_defaultAppointmentType = value;
				OnChanged();
			}
		}

		#endregion

		#region - Working Hours -
		/// <summary>
		///     Flag determining if this user logs into DRAMEVIO on a monday.
		/// </summary>
		[DataMember(Name = "IsWorkingMonday")]
		public bool IsWorkingMonday
		{
			get => _isWorkingMonday;
			set
			{
				if (_isWorkingMonday == value) return;
				_isWorkingMonday = value;
				OnChanged();
			}
		}

		/// <summary>
		///     Flag determining if this user logs into DRAMEVIO on a tuesday.
		/// </summary>
		[DataMember(Name = "IsWorkingTuesday")]
		public bool IsWorkingTuesday
		{
			get => _isWorkingTuesday;
			set
			{
				if (_isWorkingTuesday == value) return;
				_isWorkingTuesday = value;
				OnChanged();
			}
		}

		/// <summary>
		///     Flag determining if this user logs into DRAMEVIO on a wednesday.
		/// </summary>
		[DataMember(Name = "IsWorkingWednesday")]
		public bool IsWorkingWednesday
		{
			get => _isWorkingWednesday;
			set
			{
				if (_isWorkingWednesday == value) return;
				_isWorkingWednesday = value;
				OnChanged();
			}
		}

		/// <summary>
		///     Flag determining if this user logs into DRAMEVIO on a thursday.
		/// </summary>
		[DataMember(Name = "IsWorkingThursday")]
		public bool IsWorkingThursday
		{
			get => _isWorkingThursday;
			set
			{
				if (_isWorkingThursday == value) return;
				_isWorkingThursday = value;
				OnChanged();
			}
		}

		/// <summary>
		///     Flag determining if this user logs into DRAMEVIO on a friday.
		/// </summary>
		[DataMember(Name = "IsWorkingFriday")]
		public bool IsWorkingFriday
		{
			get => _isWorkingFriday;
			set
			{
				if (_isWorkingFriday == value) return;
				_isWorkingFriday = value;
				OnChanged();
			}
		}

		/// <summary>
		///     Flag determining if this user logs into DRAMEVIO on a saturday.
		/// </summary>
		[DataMember(Name = "IsWorkingSaturday")]
		public bool IsWorkingSaturday
		{
			get => _isWorkingSaturday;
			set
			{
				if (_isWorkingSaturday == value) return;
				_isWorkingSaturday = value;
				OnChanged();
			}
		}

		/// <summary>
		///     Flag determining if this user logs into DRAMEVIO on a sunday.
		/// </summary>
		[DataMember(Name = "IsWorkingSunday")]
		public bool IsWorkingSunday
		{
			get => _isWorkingSunday;
			set
			{
				if (_isWorkingSunday == value) return;
				_isWorkingSunday = value;
				OnChanged();
			}
		}

		/// <summary>
		///     Gets or sets a value representing the day of the week with which the user considers as being the start of a
		///     week.
		/// </summary>
		/// <returns>One of the <see cref="System.DayOfWeek" /> values. The default is <see cref="System.DayOfWeek.Monday" />.</returns>
		[DataMember(Name = "StartDayOfWeek")]
		public DayOfWeek StartDayOfWeek
		{
			get => _startDayOfWeek;
			set
			{
				if (_startDayOfWeek == value) return;
				_startDayOfWeek = value;
				OnChanged();
			}
		}

		/// <summary>Gets or sets the start time during working days.</summary>
		[DataMember(Name = "WorkStartTime")]
		public TimeSpan WorkStartTime
		{
			get => _workStartTime;
			set
			{
				if (_workStartTime == value) return;
				_workStartTime = value;
				OnChanged();
			}
		}

		/// <summary>Gets or sets the end time during working days.</summary>
		[DataMember(Name = "WorkEndTime")]
		public TimeSpan WorkEndTime
		{
			get => _workEndTime;
			set
			{
				if (_workEndTime == value) return;
				_workEndTime = value;
				OnChanged();
			}
		}
		#endregion

		#region - Show isSettings -
		/// <summary>Gets or sets the show general.</summary>
		[DataMember(Name = "ShowGeneral")]
		public bool ShowGeneral
		{
			get => _showGeneral;
			set
			{
				if (_showGeneral == value) return;
				_showGeneral = value;
				OnChanged();
			}
		}

		/// <summary>Gets or sets the show meetings.</summary>
		[DataMember(Name = "ShowMeetings")]
		public bool ShowMeetings
		{
			get => _showMeetings;
			set
			{
				if (_showMeetings == value) return;
				_showMeetings = value;
				OnChanged();
			}
		}

		/// <summary>Gets or sets the show general calls.</summary>
		[DataMember(Name = "ShowGeneralCalls")]
		public bool ShowGeneralCalls
		{
			get => _showGeneralCalls;
			set
			{
				if (_showGeneralCalls == value) return;
				_showGeneralCalls = value;
				OnChanged();
			}
		}

		/// <summary>Gets or sets the show priority calls.</summary>
		[DataMember(Name = "ShowPriorityCalls")]
		public bool ShowPriorityCalls
		{
			get => _showPriorityCalls;
			set
			{
				if (_showPriorityCalls == value) return;
				_showPriorityCalls = value;
				OnChanged();
			}
		}

		/// <summary>Gets or sets the show declined.</summary>
		[DataMember(Name = "ShowDeclinedAppointments")]
		public bool ShowDeclinedAppointments
		{
			get => _showDeclinedAppointments;
			set
			{
				if (_showDeclinedAppointments == value) return;
				_showDeclinedAppointments = value;
				OnChanged();
			}
		}

		/// <summary>Gets or sets the show cancelled appointments.</summary>
		[DataMember(Name = "ShowCancelledAppointments")]
		public bool ShowCancelledAppointments
		{
			get => _showCancelledAppointments;
			set
			{
				if (_showCancelledAppointments == value) return;
				_showCancelledAppointments = value;
				OnChanged();
			}
		}

		/// <summary>Gets or sets the pin user id's for multi calendar.</summary>
		[DataMember(Name = "MultiCalendarUserPinnedIdList")]
		public int[] MultiCalendarUserPinnedIdList
		{
			get => _multiCalendarUserPinnedIdList;
			set
			{
				// Arrays compare by reference. Assigning a new array with the same ids still
				// raises OnChanged, and changing elements in place raises nothing.
				if (_multiCalendarUserPinnedIdList == value) return;
				_multiCalendarUserPinnedIdList = value;
				OnChanged();
			}
		}
		#endregion
		#endregion

		#region - Methods -

		#region - IsWorkingDayOfWeek -
		/// <summary>
		///     Checks if the provided days of the week is a working day of the week.
		/// </summary>
		/// <param name="dayOfWeek"></param>
		/// <returns></returns>
		public bool IsWorkingDayOfWeek(DayOfWeek dayOfWeek)
		{
			// Maps a day onto the matching per-day flag. For example, with defaults, Saturday
			// gives false and Wednesday gives true.
			switch (dayOfWeek)
			{
				case DayOfWeek.Sunday:
					return IsWorkingSunday;

				case DayOfWeek.Monday:
					return IsWorkingMonday;

				case DayOfWeek.Tuesday:
					return IsWorkingTuesday;

				case DayOfWeek.Wednesday:
					return IsWorkingWednesday;

				case DayOfWeek.Thursday:
					return IsWorkingThursday;

				case DayOfWeek.Friday:
					return IsWorkingFriday;

				case DayOfWeek.Saturday:
					return IsWorkingSaturday;
				default:
					// Only reached for a value outside the seven named DayOfWeek members, such as
					// an int cast to the enum; such a day never counts as working.
					return false;
			}
		}
		#endregion

		#endregion
	}
}
