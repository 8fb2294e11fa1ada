using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IBulkAccessGroupUpdateDto
    {
            bool HasParent { get; set; }
        int? OldAccessGroupId { get; set; }
        string OldAccessGroupName { get; set; }
        int? NewAccessGroupId { get; set; }
        string NewAccessGroupName { get; set; }
        /// <summary>
        /// Number of records that the move from the old group to the new group covers.
        /// </summary>
        int RecordCount { get; set; }
}
}
