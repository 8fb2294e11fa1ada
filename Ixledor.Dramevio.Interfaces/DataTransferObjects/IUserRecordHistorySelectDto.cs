using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.DataTransferObjects
{
    public interface IUserRecordHistorySelectDto : ICommonDataTransferObject
    {
            /// <summary>
        ///  The history of record types that have been viewed by the user e.g. 1 = Contact, 2 = Company, 4 = Job, 8 = Party, 16, = Payroll, 32 = Placement, 64 = Submittal, 128 = Timesheet
        /// </summary>
        byte UserRecordHistoryType { get; set; }
        /// <summary>
        /// The record id of the record viewed
        /// </summary>
        int RecordId { get; set; }
        /// <summary>
        /// The table id of the record viewed
        /// </summary>
        int TableId { get; set; }
        /// <summary>
        /// The order of the record within the history
        /// </summary>
        int RecordOrder { get; set; }
}
}
