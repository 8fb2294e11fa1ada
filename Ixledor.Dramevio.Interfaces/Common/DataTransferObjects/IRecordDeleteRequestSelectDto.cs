using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IRecordDeleteRequestSelectDto : ICommonDataTransferObject, IRecordDeleteRequestDto
    {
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
