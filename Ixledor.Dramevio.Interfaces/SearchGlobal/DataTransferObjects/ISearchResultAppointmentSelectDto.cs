using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects
{
    public interface ISearchResultAppointmentSelectDto : ICommonDataTransferObject
    {
            /// <summary>
        /// Gets or sets the owner user id.
        /// </summary>
        int OwnerUserId { get; set; }
        /// <summary>
        /// Gets or sets the type of the record.
        /// </summary>
        byte RecordType { get; set; }
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        string Name { get; set; }
        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        string Description { get; set; }
        /// <summary>
        /// Gets or sets the priority.
        /// </summary>
        byte Priority { get; set; }
        /// <summary>
        /// Gets or sets the type list item id.
        /// </summary>
        int TypeListItemId { get; set; }
        /// <summary>
        /// Gets or sets the start date.
        /// </summary>
        DateTime StartDate { get; set; }
        /// <summary>
        /// Gets or sets the end date.
        /// </summary>
        DateTime EndDate { get; set; }
        /// <summary>
        /// Gets or sets the start time.
        /// </summary>
        TimeSpan StartTime { get; set; }
        /// <summary>
        /// Gets or sets the end time.
        /// </summary>
        TimeSpan EndTime { get; set; }
        /// <summary>
        /// Gets or sets the meeting room list item id.
        /// </summary>
        int MeetingRoomListItemId { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether private.
        /// </summary>
        bool Private { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is reminder.
        /// </summary>
        bool IsReminder { get; set; }
        /// <summary>
        /// Gets or sets the reminder minutes.
        /// </summary>
        int ReminderMinutes { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether automated.
        /// </summary>
        bool Automated { get; set; }
        /// <summary>
        /// Gets or sets the address id.
        /// </summary>
        int AddressId { get; set; }
        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        byte Status { get; set; }
        /// <summary>
        /// Gets or sets the name of the type.
        /// </summary>
        string TypeName { get; set; }
        /// <summary>
        /// Gets or sets the type colour.
        /// </summary>
        int TypeColour { get; set; }
        /// <summary>
        /// Gets or sets the type of the system.
        /// </summary>
        int SystemType { get; set; }
        /// <summary>
        /// Gets or sets the name of the meeting room.
        /// </summary>
        string MeetingRoomName { get; set; }
        /// <summary>
        /// Gets or sets the meeting room location.
        /// </summary>
        string MeetingRoomLocation { get; set; }
        /// <summary>
        /// Gets or sets the address.
        /// </summary>
        string Address { get; set; }
        /// <summary>
        /// Gets or sets the location.
        /// </summary>
        string Location { get; set; }
        /// <summary>
        /// Gets or sets the post code.
        /// </summary>
        string PostCode { get; set; }
        /// <summary>
        /// Gets or sets the geo location id.
        /// </summary>
        int GeoLocationId { get; set; }
        /// <summary>
        /// Gets or sets a value indicating if this instance is recurring.
        /// </summary>
        bool IsRecurring { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether is linked.
        /// </summary>
        bool IsLinked { get; set; }
        /// <summary>
        /// Gets or sets the rank.
        /// </summary>
        int Rank { get; set; }
        /// <summary>
        /// Gets or sets the search status.
        /// </summary>
        byte SearchStatus { get; set; }
        /// <summary>
        /// Gets or sets the table id.
        /// </summary>
        /// <value>The table id.</value>
        int TableId { get; set; }
        /// <summary>
        /// Gets or sets the record id.
        /// </summary>
        /// <value>The record id.</value>
        int RecordId { get; set; }
}
}
