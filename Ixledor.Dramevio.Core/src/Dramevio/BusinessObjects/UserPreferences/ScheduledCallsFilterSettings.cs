using System;
using System.Runtime.Serialization;
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Settings.UserPreferences;

namespace Ixledor.Dramevio.BusinessObjects.UserPreferences
{
	/// <summary>Business object representing the saved isSetting for the dashboard calls panel.</summary>
	[DataContract]
	public class ScheduledCallsFilterSettings 
		: BasePropertyChangedObject, IScheduledCallsFilterSettings
	{
		#region - Fields  -

		#region - Filter Date Type -

		/// <summary>
		/// Date-range flags start true so a fresh filter shows calls from every time bucket.
		/// DataContractSerializer does not run field initializers or constructors, so a stored
		/// payload that lacks one of these members deserializes it as false, not true.
		/// </summary>
		bool _includePast = true;

		bool _includePresent = true;
		
		bool _includeFuture = true;

		/// <summary>
		/// Priority and any-time are kept next to the date buckets and also default to true, so
		/// nothing is hidden until the user opts out.
		/// </summary>
		bool _includePriority = true;

		bool _includeAnyTime = true;

		#endregion

		#region - Filter Call Status -

		/// <summary>
		/// These flags default to false. Completed, cancelled and not-attending calls stay hidden,
		/// and the list is not narrowed to the current user's calls, until they are switched on.
		/// </summary>
		bool _createdByCurrentUser;
			
		bool _showCompleted;

		bool _showCancelled;

		/// <summary>
		/// Invited, maybe and attending statuses default to true. A new filter shows every call the
		/// user is still expected at.
		/// </summary>
		bool _includeInvitedStatus = true;
		
		bool _includeMaybeAttendingStatus = true;
		
		bool _includeAttendingStatus = true;
		
		bool _includeNotAttendingStatus;

		#endregion
		#region - Filter Call Attendee Type -

		/// <summary>
		/// All four attendee-type flags default to false, so a new filter starts with no attendee
		/// type ticked.
		/// </summary>
		bool _attendeeTypeApplicant;

		bool _attendeeTypeContact;
		
		bool _attendeeTypeCompany;
		
		bool _attendeeTypeUser;

		#endregion

		#endregion

		#region - Properties  -

		#region - Filter Date Type -

		/// <summary>Gets or sets the include past isSetting.</summary>
		[DataMember(Name = "IncludePast")]
		public bool IncludePast
		{
			get => this._includePast;
			set
			{
				// Every setter in this class returns early on an equal value. OnChanged fires only
				// on a real change, so bulk-assigning the same values from a saved setting does
				// not mark the object dirty.
				if (this._includePast == value) return;
				this._includePast = value;
				OnChanged();
			}
		}

		/// <summary>Gets or sets the include present isSetting.</summary>
		[DataMember(Name = "IncludePresent")]
		public bool IncludePresent
		{
			get => this._includePresent;
			set
			{
				if (this._includePresent == value) return;
				this._includePresent = value;
				OnChanged();
			}
		}

		/// <summary>Gets or sets the include future isSetting.</summary>
		[DataMember(Name = "IncludeFuture")]
		public bool IncludeFuture
		{
			get => this._includeFuture;
			set
			{
				if (this._includeFuture == value) return;
				this._includeFuture = value;
				OnChanged();
			}
		}

		/// <summary>Gets or sets the include priority isSetting.</summary>
		[DataMember(Name = "IncludePriority")]
		public bool IncludePriority
		{
			get => this._includePriority;
			set
			{
				if (this._includePriority == value) return;
				this._includePriority = value;
				OnChanged();
			}
		}

		/// <summary>Gets or sets the include any time isSetting.</summary>
		[DataMember(Name = "IncludeAnyTime")]
		public bool IncludeAnyTime
		{
			get => this._includeAnyTime;
			set
			{
				if (this._includeAnyTime == value) return;
				this._includeAnyTime = value;
				OnChanged();
			}
		}

		#endregion

		#region - Filter Call Status -
		/// <summary>Gets or sets the created by current user isSetting.</summary>
		[DataMember(Name = "CreatedByCurrentUser")]
		public bool CreatedByCurrentUser
		{
			get => this._createdByCurrentUser;
			set
			{
				if (this._createdByCurrentUser == value) return;
				this._createdByCurrentUser = value;
				OnChanged();
			}
		}


		/// <summary>Gets or sets the show completed isSetting.</summary>
		[DataMember(Name = "ShowCompleted")]
		public bool ShowCompleted
		{
			get => this._showCompleted;
			set
			{
				if (this._showCompleted == value) return;
				this._showCompleted = value;
				OnChanged();
			}
		}

		/// <summary>Gets or sets the show cancelled isSetting.</summary>
		[DataMember(Name = "ShowCancelled")]
		public bool ShowCancelled
		{
			get => this._showCancelled;
			set
			{
				// The DataMember name is the key in stored settings. Renaming the property is
				// fine, but changing the Name string leaves existing saved values unread.
				if (this._showCancelled == value) return;
				this._showCancelled = value;
				OnChanged();
			}
		}

		/// <summary>Gets or sets the include invited status isSetting.</summary>
		[DataMember(Name = "IncludeInvitedStatus")]
		public bool IncludeInvitedStatus
		{
			get => this._includeInvitedStatus;
			set
			{
				if (this._includeInvitedStatus == value) return;
				this._includeInvitedStatus = value;
				OnChanged();
			}
		}

		/// <summary>Gets or sets the include maybe attending status isSetting.</summary>
		[DataMember(Name = "IncludeMaybeAttendingStatus")]
		public bool IncludeMaybeAttendingStatus
		{
			get => this._includeMaybeAttendingStatus;
			set
			{
				if (this._includeMaybeAttendingStatus == value) return;
				this._includeMaybeAttendingStatus = value;
				OnChanged();
			}
		}

		/// <summary>Gets or sets the include attending status isSetting.</summary>
		[DataMember(Name = "IncludeAttendingStatus")]
		public bool IncludeAttendingStatus
		{
			get => this._includeAttendingStatus;
			set
			{
				if (this._includeAttendingStatus == value) return;
				this._includeAttendingStatus = value;
				OnChanged();
			}
		}

		/// <summary>Gets or sets the include not attending status isSetting.</summary>
		[DataMember(Name = "IncludeNotAttendingStatus")]
		public bool IncludeNotAttendingStatus
		{
			get => this._includeNotAttendingStatus;
			set
			{
				if (this._includeNotAttendingStatus == value) return;
				this._includeNotAttendingStatus = value;
				OnChanged();
			}
		}


		#endregion

		#region - Filter Call Attendee Type -

		/// <summary>Gets or sets the attendee type applicant isSetting.</summary>
		[DataMember(Name = "AttendeeTypeApplicant")]
		public bool AttendeeTypeApplicant
		{
			get => this._attendeeTypeApplicant;
			set
			{
				if (this._attendeeTypeApplicant == value) return;
				this._attendeeTypeApplicant = value;
				OnChanged();
			}
		}

		/// <summary>Gets or sets the attendee type contact isSetting.</summary>
		[DataMember(Name = "AttendeeTypeContact")]
		public bool AttendeeTypeContact
		{
			get => this._attendeeTypeContact;
			set
			{
				if (this._attendeeTypeContact == value) return;
				this._attendeeTypeContact = value;
				OnChanged();
			}
		}

		/// <summary>Gets or sets the attendee type company isSetting.</summary>
		[DataMember(Name = "AttendeeTypeCompany")]
		public bool AttendeeTypeCompany
		{
			get => this._attendeeTypeCompany;
			set
			{
				if (this._attendeeTypeCompany == value) return;
				this._attendeeTypeCompany = value;
				OnChanged();
			}
		}
		/// <summary>Gets or sets the attendee type user isSetting.</summary>
		[DataMember(Name = "AttendeeTypeUser")]
		public bool AttendeeTypeUser
		{
			get => this._attendeeTypeUser;
			set
			{
				if (this._attendeeTypeUser == value) return;
				this._attendeeTypeUser = value;
				OnChanged();
			}
		}

		#endregion

		#endregion
	}
}
