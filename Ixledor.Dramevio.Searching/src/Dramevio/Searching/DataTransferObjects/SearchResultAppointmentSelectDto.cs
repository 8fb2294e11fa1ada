using System;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects;

namespace Ixledor.Dramevio.Searching.DataTransferObjects
{
    /// <summary>
    /// Appointment row returned by global search. Unlike the other result types it has no distance
    /// or latitude/longitude members and no row number or filtered count, so it cannot take part in
    /// geographic sorting or paged counts through this type. Start and end are split into a date
    /// and a time of day, and all four are non-nullable. An unset time therefore reads as
    /// TimeSpan.Zero (midnight), which cannot be told apart from a real midnight start. RecordType
    /// and Status are bytes here, while the document result uses an int RecordType, so the two are
    /// not interchangeable without a conversion.
    /// </summary>
    public class SearchResultAppointmentSelectDto : CommonDataTransferObject, ISearchResultAppointmentSelectDto
    {
        #region Public Properties
        /// <summary>
        /// Gets or sets the owner user id.
        /// </summary>
        public int OwnerUserId { get; set; }

        /// <summary>
        /// Gets or sets the type of the record.
        /// </summary>
        public byte RecordType { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the priority.
        /// </summary>
        public byte Priority { get; set; }

        /// <summary>
        /// Gets or sets the type list item id.
        /// </summary>
        public int TypeListItemId { get; set; }

        /// <summary>
        /// Gets or sets the start date.
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// Gets or sets the end date.
        /// </summary>
        public DateTime EndDate { get; set; }

        /// <summary>
        /// Gets or sets the start time.
        /// </summary>
        public TimeSpan StartTime { get; set; }

        /// <summary>
        /// Gets or sets the end time.
        /// </summary>
        public TimeSpan EndTime { get; set; }

        /// <summary>
        /// Gets or sets the meeting room list item id.
        /// </summary>
        public int MeetingRoomListItemId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether private.
        /// </summary>
        public bool Private { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is reminder.
        /// </summary>
        public bool IsReminder { get; set; }

        /// <summary>
        /// Gets or sets the reminder minutes.
        /// </summary>
        public int ReminderMinutes { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether automated.
        /// </summary>
        public bool Automated { get; set; }

        /// <summary>
        /// Gets or sets the address id.
        /// </summary>
        public int AddressId { get; set; }

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        public byte Status { get; set; }

        /// <summary>
        /// Gets or sets the name of the type.
        /// </summary>
        public string TypeName { get; set; }

        /// <summary>
        /// Gets or sets the type colour.
        /// </summary>
        public int TypeColour { get; set; }

        /// <summary>
        /// Gets or sets the type of the system.
        /// </summary>
        public int SystemType { get; set; }

        /// <summary>
        /// Gets or sets the name of the meeting room.
        /// </summary>
        public string MeetingRoomName { get; set; }

        /// <summary>
        /// Gets or sets the meeting room location.
        /// </summary>
        public string MeetingRoomLocation { get; set; }

        /// <summary>
        /// Gets or sets the address.
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// Gets or sets the location.
        /// </summary>
        public string Location { get; set; }

        /// <summary>
        /// Gets or sets the post code.
        /// </summary>
        public string PostCode { get; set; }

        /// <summary>
        /// Gets or sets the geo location id.
        /// </summary>
        public int GeoLocationId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating if this instance is recurring.
        /// </summary>
        public bool IsRecurring { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether is linked.
        /// </summary>
        public bool IsLinked { get; set; }
        #endregion     

        #region Base Properties Implementation
        /// <summary>
        /// Gets or sets the rank.
        /// </summary>
        public int Rank { get; set; }

        /// <summary>
        /// Gets or sets the search status.
        /// </summary>
        public byte SearchStatus { get; set; }
        #endregion

        #region ILinkSearchResultSelectDto Members
        /// <summary>
        /// Gets or sets the table id.
        /// </summary>
        /// <value>The table id.</value>
        public int TableId { get; set; }

        /// <summary>
        /// Gets or sets the record id.
        /// </summary>
        /// <value>The record id.</value>
        public int RecordId { get; set; }
        #endregion
    }
}
