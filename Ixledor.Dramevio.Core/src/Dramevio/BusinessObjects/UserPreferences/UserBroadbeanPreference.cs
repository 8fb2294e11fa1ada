using System;
using System.Runtime.Serialization;
using Ixledor.Dramevio.Integrations.Broadbean.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Settings.UserPreferences;

namespace Ixledor.Dramevio.BusinessObjects.UserPreferences
{
	/// <summary>
	///     Business object representing the broadbean preferences for a user.
	/// </summary>
	[DataContract]
	public class UserBroadbeanPreference : BaseUserPreferences, IUserBroadbeanPreference
	{
		#region - Private Members -
		private string _username;
		private BroadbeanPostDeleteAction _broadbeanPostDeleteAction;
		#endregion

		#region - Constructors -
		/// <summary>
		///     Constructs a new instance of this business object.
		/// </summary>
		public UserBroadbeanPreference()
            {
			// Starts empty rather than null, so a new instance gives callers a string. A
			// deserialized instance skips this constructor.
			_username = String.Empty;
			_broadbeanPostDeleteAction = BroadbeanPostDeleteAction.None;
		}
		#endregion

		#region - Properties -

		/// <summary>Gets or sets the broadbean username.</summary>
		[DataMember(Name="Username")]
		public string Username
		{
			get => _username;
			set
			{
				// String equality is ordinal and case-sensitive, so a username differing only in
				// case counts as a change.
				if (_username == value) return;
				_username = value;
				OnChanged();
			}
		}

		/// <summary>Gets or sets the broadbean post delete action.</summary>
		[DataMember(Name="PostDeleteAction")]
		public BroadbeanPostDeleteAction PostDeleteAction
		{
			get => _broadbeanPostDeleteAction;
			set
			{
				if (_broadbeanPostDeleteAction == value) return;
				_broadbeanPostDeleteAction = value;
				OnChanged();
			}
		}

		#endregion
	}
}
