/*
 * Read-side view of a record group. It adds sharing scope flags (shared, personal, global),
 * assign, remove and flag permissions, and a hidden flag to the base group data. It also adds
 * owner name and job title, and the row number and record count of the result row.
 */
using Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class RecordGroupSelectDto : RecordGroupDto, IRecordGroupSelectDto
    {
        #region Properties: Public

        public bool IsShared { get; set; }
        public bool IsPersonal { get; set; }
        public bool IsGlobal { get; set; }
        public bool CanAssign { get; set; }
        public bool CanRemove { get; set; }
        public bool CanFlag { get; set; }
        public bool IsHidden { get; set; }
        /// <summary>
        /// Both are nullable, so a group with no sharing count or no link record holds null rather
        /// than zero.
        /// </summary>
        public int? SharedCount { get; set; }
        public int? RecordGroupLinkId { get; set; }
        public string OwnerUserFirstName { get; set; }
        public string OwnerUserLastName { get; set; }
        public int RowNumber { get; set; }
        public int RecordCount { get; set; }
        public string OwnerUserJobTitle { get; set; }

        #endregion
    }
}
