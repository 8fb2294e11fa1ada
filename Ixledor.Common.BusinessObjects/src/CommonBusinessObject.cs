/*
 * Holds the identity, state, record status and audit fields shared by data-contract business
 * objects. Audit date getters prefer the DateTimeOffset value converted to local time and fall
 * back to the plain DateTime field, so a serialized object can carry either form. IsNew,
 * LastAuditDateTime and the user-name properties are recomputed on every read from the stored
 * values. OnPropertyChangedAll uses reflection to raise PropertyChanged for each public readable
 * property at once. The ShouldSerializeX methods follow the naming convention XmlSerializer and
 * Json.NET use to decide whether to write a member.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Helpers;

namespace Ixledor.Common.BusinessObjects
{
	[DataContract]
	public abstract class CommonBusinessObject : ICommonBusinessObject, INotifyPropertyChanged
	{
		private DateTime? _createdDateTime;
		private DateTime? _modifiedDateTime;

		public event PropertyChangedEventHandler PropertyChanged;

		[DataMember(Name = nameof(Id))]
		public int Id { get; set; }

		/// <summary>
		/// Has no DataMember, so DataContractSerializer leaves the selection out.
		/// </summary>
		public bool IsSelected { get; set; }

		[DataMember(Name = nameof(State))]
		public CommonObjectState State { get; set; }

        [DataMember(Name = nameof(CreatedUserId))]
        public int? CreatedUserId { get; set; }

		[DataMember(Name = nameof(CreatedDateTime))]
		public DateTime? CreatedDateTime
		{
			// While CreatedDateTimeOffset is set, a value written through this setter is stored
			// but not returned; the backing field is read only when the offset is null.
			get => CreatedDateTimeOffset != null ? CreatedDateTimeOffset.Value.LocalDateTime : _createdDateTime;
			set => _createdDateTime = value;
		}

		[DataMember(Name = nameof(CreatedDateTimeOffset))]
		public DateTimeOffset? CreatedDateTimeOffset { get; set; }

        [DataMember(Name = nameof(ModifiedUserId))]
        public int? ModifiedUserId { get; set; }

		[DataMember(Name = nameof(ModifiedDateTime))]
		public DateTime? ModifiedDateTime
		{
			// Same rule as CreatedDateTime: the offset, when present, wins over the stored field.
			get => ModifiedDateTimeOffset != null ? ModifiedDateTimeOffset.Value.LocalDateTime : _modifiedDateTime;
			set => _modifiedDateTime = value;
		}

		[DataMember(Name = nameof(ModifiedDateTimeOffset))]
		public DateTimeOffset? ModifiedDateTimeOffset { get; set; }

		/// <summary>
		/// Modification data wins when present; an object never modified falls back to its creation
		/// time.
		/// </summary>
		public DateTime? LastAuditDateTime => this.ModifiedDateTime ?? this.CreatedDateTime;

		public string LastAuditUserName => this.ModifiedUsersName ?? this.CreatedUsersName;

		/// <summary>
		/// Ids of zero or below mean the record is not yet stored: Id 0 or -1 is new, Id 5 is not.
		/// Derived types may override this test.
		/// </summary>
		public virtual bool IsNew => Id <= 0;

		/// <summary>
		/// A new object whose State has already moved off None does not count.
		/// </summary>
		public bool IsNewAndNotCreated => IsNew && State == CommonObjectState.None;

		[DataMember(Name = nameof(RecordStatus))]
		public RecordStatus RecordStatus { get; set; }

		public bool IsMarkedForDeletion => RecordStatus == RecordStatus.MarkedForDeletion;
		// Computed fields from other DB tables:

		[DataMember(Name = nameof(CreatedUserFirstName))]
		public string CreatedUserFirstName { get; set; }

		[DataMember(Name = nameof(CreatedUserLastName))]
		public string CreatedUserLastName { get; set; }

		[DataMember(Name = nameof(ModifiedUserFirstName))]
		public string ModifiedUserFirstName { get; set; }

		[DataMember(Name = nameof(ModifiedUserLastName))]
		public string ModifiedUserLastName { get; set; }

		public string CreatedUsersName => PersonNameHelper.FullName(CreatedUserFirstName, CreatedUserLastName);
		public string ModifiedUsersName => PersonNameHelper.FullName(ModifiedUserFirstName, ModifiedUserLastName);

		/// <summary>
		/// A generic property you can use to store extra data for data binding in the UI.
		/// This property doesn't get persisted in the DB.
		/// </summary>
		[DataMember(Name = nameof(Tag))]
		public object Tag { get; set; }

		/// <summary>
		/// A generic property you can use to store extra data for data binding in the UI.
		/// This property doesn't get persisted in the DB.
		/// </summary>
		[DataMember(Name = nameof(ToolTip))]
		public object ToolTip { get; set; }

		public void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Lets bindings to any property re-read it after several values change without individual
		/// notifications.
		/// </summary>
		public void OnPropertyChangedAll()
		{
			var properties = this.GetType().GetProperties();

			foreach (var property in properties)
			{
				// Every readable public property, computed ones such as IsNew included, gets its
				// own notification.
				if (property.CanRead && property.MemberType == MemberTypes.Property)
				{
					OnPropertyChanged(property.Name);
				}
			}
		}

        #region Serialization Controls

        public bool ShouldSerializeCreatedUserId() => (CreatedUserId != null);
        /// <summary>
        /// Checks the getter, so an object with only CreatedDateTimeOffset set still serializes
        /// CreatedDateTime as that offset's local time.
        /// </summary>
        public bool ShouldSerializeCreatedDateTime() => (CreatedDateTime != null);

        public bool ShouldSerializeModifiedUserId() => (ModifiedUserId != null);
        /// <summary>
        /// Same getter-based rule as CreatedDateTime, using ModifiedDateTimeOffset.
        /// </summary>
        public bool ShouldSerializeModifiedDateTime() => (ModifiedDateTime != null);
        #endregion
    }
}
