using Ixledor.Common.Lib.Enums;

namespace Ixledor.Common.Managers
{
    /// <summary>
    /// Logs a change of a record's status, with the user who made it and the reason.
    /// </summary>
    public interface IRecordActionLogger
    {
        void RecordAction(RecordStatus recordStatus, int recordId, int tableId, int userId, string reason);
    }
}
