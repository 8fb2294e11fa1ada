/*
 * Links a user to a user group with leader and primary flags, an end date for the link, and copied
 * user and group details. Its derived properties work out name text and the active, system and
 * ended states from those copies on every read.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Common.Lib.Attributes;
using System;

namespace Ixledor.Dramevio.BusinessObjects
{
	public class UserGroupUserLink: CommonBusinessObject, IUserGroupUserLink
	{
		#region IUserGroupUserLink Members

		public int UserGroupId { get; set; }
		public int UserId { get; set; }
		public bool IsLeader { get; set; }
		public bool IsPrimary { get; set; }
		public DateTime? EndDate { get; set; }
		public string FirstName { get; set; }
		public string LastName { get; set; }
		public RecordStatus UserGroupRecordStatus { get; set; }
		public string UserGroupName { get; set; }
		public UserGroupRecordType UserGroupRecordType { get; set; }
		public string JobTitle { get; set; }
		public string EmailAddress { get; set; }

		[DataAdaptor(DtoType = typeof(RecordImageDtoConvertible))]
		public RecordImagePermissionGroup RecordImagePermissionGroup { get; set; }
		public DateTime UserStartDate { get; set; }
		public DateTime? UserEndDate { get; set; }
		public RecordStatus UserRecordStatus { get; set; }
		public int PersonId { get; set; }
		public UserRecordType RecordType { get; set; }
		public string UserName { get; set; }

		public string FullName
		{
			get { return PersonNameHelper.FullName(FirstName, LastName); }
		}

		public string Initials
		{
			get { return PersonNameHelper.Initials(FirstName, LastName); }
		}

		/// <summary>
		/// Checks the inherited RecordStatus rather than UserRecordStatus, together with the user's
		/// own dates. Both date bounds are inclusive, so a user whose end date is today is still
		/// active, and a null end date never ends the user.
		/// </summary>
		public bool IsActive
		{
			get
			{
				return RecordStatus == Common.Lib.Enums.RecordStatus.Active
						 && UserStartDate <= DateTime.Today
						 && (UserEndDate == null || UserEndDate >= DateTime.Today);
			}
		}

		public bool IsSystemUser
		{
			get { return RecordType != UserRecordType.User; }
		}

		/// <summary>
		/// Unlike IsActive, this checks the link's EndDate, not UserEndDate, so an EndDate of
		/// yesterday makes it true even while the user is still active.
		/// </summary>
		public bool IsArchivedOrEnded
		{
			get
			{
				return (EndDate != null && EndDate < DateTime.Today)
					|| (RecordStatus != RecordStatus.Active);
			}
		}

		#endregion
	}
}
