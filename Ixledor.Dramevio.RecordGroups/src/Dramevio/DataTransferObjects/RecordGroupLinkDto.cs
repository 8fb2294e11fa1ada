/*
 * Link between a record group and one record, identified by group, record and table ids. It also
 * carries RecordIdList and IdList as raw strings, a ReplaceAll switch and a MaxRecords limit. No
 * format is parsed or checked in this class.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class RecordGroupLinkDto : CommonDataTransferObject, IRecordGroupLinkDto
    {
        #region Properties: Public

        public int RecordGroupId { get; set; }
        public int RecordId { get; set; }
        public int TableId { get; set; }
        public string RecordIdList { get; set; }
        public bool ReplaceAll { get; set; }
        public int MaxRecords { get; set; }
        public string IdList { get; set; }

        #endregion
    }
}
