/*
 * Summary of moving records between access groups, with both group ids and names and a record
 * count.
 */
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class BulkAccessGroupUpdate : IBulkAccessGroupUpdate
    {
        public bool HasParent { get; set; }

        public int? OldAccessGroupId { get; set; }

        public string OldAccessGroupName { get; set; }

        public int? NewAccessGroupId { get; set; }

        public string NewAccessGroupName { get; set; }

        public int RecordCount { get; set; }

        /// <summary>
        /// Null equals null here, so two unset groups count as no change.
        /// </summary>
        public bool IsNoChange => OldAccessGroupId == NewAccessGroupId;
    }
}
