/*
 * Plain data carrier for a record group: its name, owning table, an optional owner user id and a
 * record type byte, plus the common transfer-object members it inherits.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class RecordGroupDto : CommonDataTransferObject, IRecordGroupDto
    {
        #region Properties: Public

        public string Name { get; set; }
        public int TableId { get; set; }
        public int? OwnerUserId { get; set; }
        public byte RecordType { get; set; }

        #endregion
    }
}
