using Ixledor.Dramevio.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects {
    /// <summary>
    /// One entry in a user's record-view history. RecordId and TableId together name the viewed
    /// record. UserRecordHistoryType is a byte, so only values 0 to 255 fit.
    /// </summary>
    public class UserRecordHistoryDto : Ixledor.Common.DataTransferObjects.CommonDataTransferObject, IUserRecordHistoryDto {
        /// <summary>
        ///  The history of record types that have been viewed by the user e.g. 1 = Contact, 2 = Company, 4 = Job, 8 = Party, 16, = Payroll, 32 = Placement, 64 = Submittal, 128 = Timesheet
        /// </summary>
        public byte UserRecordHistoryType { get; set; }
        /// <summary>
        /// The record id of the record viewed
        /// </summary>
        public int RecordId { get; set; }
        /// <summary>
        /// The table id of the record viewed
        /// </summary>
        public int TableId { get; set; }
    }
}
