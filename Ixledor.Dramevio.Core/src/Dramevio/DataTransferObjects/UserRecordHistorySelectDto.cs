using Ixledor.Dramevio.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects {
    /// <summary>
    /// Adds RecordOrder, the entry's position within the returned history.
    /// </summary>
    public class UserRecordHistorySelectDto : UserRecordHistoryDto, IUserRecordHistorySelectDto {
        /// <summary>
        /// The order of the record within the history
        /// </summary>
        public int RecordOrder { get; set; }
    }
}
