using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IRecordDeleteRequestSelectDto : ICommonDataTransferObject
    {
            int UserId { get; set; }
        int? DeleteReasonListItemId { get; set; }
        string RequestedMachineName { get; set; }
        int TableId { get; set; }
        int RecordId { get; set; }
        string RecordName { get; set; }
        string RecordDetails { get; set; }
        string Comment { get; set; }
        bool IsDeleted { get; set; }
        int? DeletedByUserId { get; set; }
        string DeletedMachineName { get; set; }
        string RequestedUserFirstName { get; set; }
        string RequestedUserLastName { get; set; }
        string DeletedUserFirstName { get; set; }
        string DeletedUserLastName { get; set; }
        string ReasonName { get; set; }
        int GoToTableId { get; set; }
        int GoToRecordId { get; set; }
        byte CurrentRecordStatus { get; set; }
        /// <summary>
        /// Total count repeated on each row, usually for paging.
        /// </summary>
        int TotalRecordCount { get; set; }
}
}
