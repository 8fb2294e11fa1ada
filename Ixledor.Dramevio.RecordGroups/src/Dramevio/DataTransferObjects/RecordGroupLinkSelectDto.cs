/*
 * Extends the link data with read-side details about the group it points to: record type, optional
 * owner, group name and optional count. Two flags state whether assigning or removing is permitted
 * for the row.
 */
using Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class RecordGroupLinkSelectDto : RecordGroupLinkDto, IRecordGroupLinkSelectDto
    {
        #region Properties: Public

        public byte RecordType { get; set; }
        public int? OwnerUserId { get; set; }
        public string RecordGroupName { get; set; }
        public int? RecordGroupCount { get; set; }
        public bool CanAssign { get; set; }
        public bool CanRemove { get; set; }

        #endregion
    }
}
