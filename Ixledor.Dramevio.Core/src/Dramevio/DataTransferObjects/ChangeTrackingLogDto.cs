/*
 * Records one tracked change against a record given by table id and record id, with a change type,
 * optional original and new record ids, before and after values as text, and the source computer
 * name.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class ChangeTrackingLogDto : CommonDataTransferObject, IChangeTrackingLogDto
    {
        #region Public Properties

        public int TableId { get; set; }
        public int RecordId { get; set; }
        public int ChangeType { get; set; }
        public int? OriginalRecordId { get; set; }
        public int? NewRecordId { get; set; }
        public string OriginalValue { get; set; }
        public string NewValue { get; set; }
        public string SourceComputerName { get; set; }

        #endregion
    }
}
