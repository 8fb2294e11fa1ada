/*
 * Describes a bulk change of access group: the old and new group ids and names, how many records
 * it touches, and whether they have a parent.
 */
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class BulkAccessGroupUpdateDto : IBulkAccessGroupUpdateDto
    {
        #region Public Properties

        public bool HasParent { get; set; }
        /// <summary>
        /// Both group ids are nullable, so either side of the change can be no group.
        /// </summary>
        public int? OldAccessGroupId { get; set; }
        public string OldAccessGroupName { get; set; }
        public int? NewAccessGroupId { get; set; }
        public string NewAccessGroupName { get; set; }
        public int RecordCount { get; set; }

        #endregion
    }
}
