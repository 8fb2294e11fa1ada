/*
 * Maps one appointment row from a global search DTO onto a new SearchResultAppointment, copying
 * the columns straight across and casting the record type, priority, availability status and
 * search status codes to their enums.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Diary;
using Ixledor.Dramevio.Searching.BusinessObjects;

namespace Ixledor.Dramevio.Searching.Adaptors
{
    public class SearchResultAppointmentAdaptor : BaseAdaptor<ISearchResultAppointment, ISearchResultAppointmentSelectDto>
    {
        /// <summary>
        /// Returns a new object on every call, built from item alone; a null item fails with
        /// NullReferenceException on the first property read.
        /// </summary>
        public override ISearchResultAppointment CreateBusinessObject(ISearchResultAppointmentSelectDto item)
        {
            // Unlike the applicant and company mappings, this one sets no null-guarded casts, no
            // nested image group, no coordinates and no search-row id. Enum casts pass unknown
            // numbers through unchanged, so a Status of 9 with no matching member still arrives as
            // 9.
            var response = new SearchResultAppointment
            {
                OwnerUserId = item.OwnerUserId,
                RecordType = (AppointmentRecordType)item.RecordType,
                Name = item.Name,
                Description = item.Description,
                Priority = (Priority)item.Priority,
                TypeListItemId = item.TypeListItemId,
                StartDate = item.StartDate,
                EndDate = item.EndDate,
                StartTime = item.StartTime,
                EndTime = item.EndTime,
                MeetingRoomListItemId = item.MeetingRoomListItemId,
                Private = item.Private,
                IsReminder = item.IsReminder,
                ReminderMinutes = item.ReminderMinutes,
                Automated = item.Automated,
                AddressId = item.AddressId,
                Status = (AppointmentAvailableStatus)item.Status,
                TypeName = item.TypeName,
                TypeColour = item.TypeColour,
                SystemType = item.SystemType,
                MeetingRoomName = item.MeetingRoomName,
                MeetingRoomLocation = item.MeetingRoomLocation,
                Address = item.Address,
                Location = item.Location,
                PostCode = item.PostCode,
                GeoLocationId = item.GeoLocationId,
                IsRecurring = item.IsRecurring,
                IsLinked = item.IsLinked,
                Rank = item.Rank,
                SearchStatus = (SearchResultStatus)item.SearchStatus,
                TableId = item.TableId,
                RecordId = item.RecordId
            };
            // Returned as ISearchResultAppointment, so callers see only that interface's members.
            return response;
        }
    }
}
