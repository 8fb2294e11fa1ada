/*
 * Carries one diary appointment row of a search result as plain settable properties. The class
 * adds no computed members, so callers read and write the start and end dates, the separate start
 * and end times, the reminder settings, the meeting room and the address details exactly as
 * loaded. Dates and times are kept apart and are never combined here.
 */
using System;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.People;
using Ixledor.Dramevio.Lib.Documents;
using Ixledor.Dramevio.Lib.Diary;
using Ixledor.Common.Lib.Enums;

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
  public class SearchResultAppointment : BaseSearchResultItem, ISearchResultAppointment
  {
    public int OwnerUserId { get; set; }
    public AppointmentRecordType RecordType { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    public Priority Priority { get; set; }
    public DateTime StartDate { get; set; }
    public DateTime EndDate { get; set; }
    public TimeSpan StartTime { get; set; }
    public TimeSpan EndTime { get; set; }
    public int MeetingRoomListItemId { get; set; }
    public bool Private { get; set; }
    public bool IsReminder { get; set; }
    public int ReminderMinutes { get; set; }
    public bool Automated { get; set; }
    public int AddressId { get; set; }
    public AppointmentAvailableStatus Status { get; set; }
    public int TypeColour { get; set; }
    public int SystemType { get; set; }
    public string MeetingRoomName { get; set; }
    public string MeetingRoomLocation { get; set; }
    public string Address { get; set; }
    public string Location { get; set; }
    public string PostCode { get; set; }
    public int GeoLocationId { get; set; }
    public bool IsRecurring { get; set; }
    public bool IsLinked { get; set; }

  }
}
