/*
 * Holds one session's data: identifiers, state, the signed-in person's name parts and lock timing,
 * plus a few read-only values derived from them. Initials and Name are recomputed on each read
 * from the first and last names through PersonNameHelper. The lock values come from
 * LockNotifiedDateTime and ServerDateTime, so both must be set for the elapsed lock time to mean
 * anything.
 */
using System;

using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Attributes;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
	public class SessionItem : CommonBusinessObject, ISessionItem
	{
		public System.Guid SessionGuid { get; set; }

		public string SessionStateData { get; set; }

		public SessionState SessionState { get; set; }

		public System.DateTime ValidationDateTime { get; set; }

		public string Location { get; set; }

		public int ApplicationId { get; set; }

		public string UserName { get; set; }

		public System.DateTime LastLoggedOnDateTime { get; set; }

		public int PersonId { get; set; }

		public string PersonTitle { get; set; }

		public string PersonFirstName { get; set; }

		public string PersonMiddleName { get; set; }

		public string PersonLastName { get; set; }

		public string PersonInitials { get { return PersonNameHelper.Initials(PersonFirstName, PersonLastName); } }

		public string ApplicationItemName { get; set; }

		public System.Nullable<System.DateTime> LockNotifiedDateTime { get; set; }

		public System.DateTime ServerDateTime { get; set; }

		/// <summary>
		/// Null when no lock notification is recorded; otherwise ServerDateTime minus
		/// LockNotifiedDateTime. For example, server 10:05:00 and notified 10:00:00 give 00:05:00.
		/// It is the time elapsed since notification, and it is negative if the notification is
		/// later than the server time.
		/// </summary>
		public System.Nullable<System.TimeSpan> LockTimeLeft { get { return LockNotifiedDateTime != null ? (ServerDateTime - LockNotifiedDateTime) : null; } }

		/// <summary>
		/// Falls back to the literal "00:00:00" when there is no lock notification; otherwise
		/// TimeSpanHelper formats the span, with its second argument set to true.
		/// </summary>
		public string LockTimeLeftText { get { return LockTimeLeft.HasValue ? TimeSpanHelper.ToString(LockTimeLeft.Value, true) : "00:00:00"; } }


		public string Name { get { return PersonNameHelper.FullName(PersonFirstName, PersonLastName); } }


		/// <summary>
		/// The DataAdaptor attribute names RecordImageDtoConvertible as the DTO type used for this
		/// property.
		/// </summary>
		[DataAdaptor(DtoType = typeof(RecordImageDtoConvertible))]
		public RecordImagePermissionGroup RecordImagePermissionGroup { get; set; }

		public int UserId { get; set; }

		public int ZoneOffset { get; set; }
	}
}
