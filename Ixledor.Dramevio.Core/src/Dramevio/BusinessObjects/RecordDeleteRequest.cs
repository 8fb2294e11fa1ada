using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// The record stays a request while IsDeleted is false. The Deleted fields describe who carried
    /// out the deletion.
    /// </summary>
    public class RecordDeleteRequest : CommonBusinessObject, IRecordDeleteRequest
    {
        /// <summary>
        /// The users id that has requested the record is deleted.
        /// </summary>
        public int UserId { get; set; }
        /// <summary>
        /// Deletion reason
        /// </summary>
        public int? DeleteReasonListItemId { get; set; }
        /// <summary>
        /// Computer Requesting the deleted.
        /// </summary>
        public string RequestedMachineName { get; set; }
        /// <summary>
        /// The table id of the record that is to be deleted.
        /// </summary>
        public DramevioTableId TableId { get; set; }
        /// <summary>
        /// The record id of the record that is to be deleted.
        /// </summary>
        public int RecordId { get; set; }
        /// <summary>
        /// The record name.
        /// </summary>
        public string RecordName { get; set; }
        /// <summary>
        /// The record details
        /// </summary>
        public string RecordDetails { get; set; }
        /// <summary>
        /// Delete Comment
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// Whether the request has deleted. A status of false means it is a request.
        /// </summary>
        public bool IsDeleted { get; set; }
        /// <summary>
        /// The users id that deleted the record.
        /// </summary>
        public int? DeletedByUserId { get; set; }
        /// <summary>
        /// Computer Requesting the deleted.
        /// </summary>
        public string DeletedMachineName { get; set; }

        /// <summary>
        /// The state of the record after the DeleteRequest entity was created.
        /// </summary>
        public RecordStatus CurrentRecordStatus { get; set; }

        /// <summary>
        /// Display only. RequestedUsersName and DeletedUsersName are built from these first and
        /// last names.
        /// </summary>
        public string RequestedUserFirstName { get; set; }
        public string RequestedUserLastName { get; set; }
        public string RequestedUsersName => PersonNameHelper.FullName(this.RequestedUserFirstName, this.RequestedUserLastName);

        public string DeletedUserFirstName { get; set; }
        public string DeletedUserLastName { get; set; }
        public string DeletedUsersName => PersonNameHelper.FullName(this.DeletedUserFirstName, this.DeletedUserLastName);

        /// <summary>
        /// The tableId of the main record for which this record is linked.
        /// </summary>
        public DramevioTableId GoToTableId { get; set; }
        /// <summary>
        /// The record id of the main record for which this record is linked.
        /// </summary>
        public int GoToRecordId { get; set; }
        /// <summary>
        /// The reason why the record has been deleted.
        /// </summary>
        public string ReasonName { get; set; }
        /// <summary>
        /// Total record count
        /// </summary>
        public int TotalRecordCount { get; set; }
    }
}
