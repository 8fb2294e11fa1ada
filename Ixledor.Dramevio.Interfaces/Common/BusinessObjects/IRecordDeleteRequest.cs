using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IRecordDeleteRequest : ICommonBusinessObject
    {
            /// <summary>
        /// The users id that has requested the record is deleted.
        /// </summary>
        int UserId { get; set; }
        /// <summary>
        /// Deletion reason
        /// </summary>
        int? DeleteReasonListItemId { get; set; }
        /// <summary>
        /// Computer Requesting the deleted.
        /// </summary>
        string RequestedMachineName { get; set; }
        /// <summary>
        /// The table id of the record that is to be deleted.
        /// </summary>
        DramevioTableId TableId { get; set; }
        /// <summary>
        /// The record id of the record that is to be deleted.
        /// </summary>
        int RecordId { get; set; }
        /// <summary>
        /// The record name.
        /// </summary>
        string RecordName { get; set; }
        /// <summary>
        /// The record details
        /// </summary>
        string RecordDetails { get; set; }
        /// <summary>
        /// Delete Comment
        /// </summary>
        string Comment { get; set; }
        /// <summary>
        /// Whether the request has deleted. A status of false means it is a request.
        /// </summary>
        bool IsDeleted { get; set; }
        /// <summary>
        /// The users id that deleted the record.
        /// </summary>
        int? DeletedByUserId { get; set; }
        /// <summary>
        /// Computer Requesting the deleted.
        /// </summary>
        string DeletedMachineName { get; set; }
}
}
