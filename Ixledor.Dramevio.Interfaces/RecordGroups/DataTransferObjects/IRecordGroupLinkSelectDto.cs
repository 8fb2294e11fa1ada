using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects
{
    public interface IRecordGroupLinkSelectDto : ICommonDataTransferObject, IRecordGroupLinkDto
    {
        byte RecordType { get; set; }
        int? OwnerUserId { get; set; }
        string RecordGroupName { get; set; }
        /// <summary>
        /// Nullable, so a count may be absent.
        /// </summary>
        int? RecordGroupCount { get; set; }
        bool CanAssign { get; set; }
        bool CanRemove { get; set; }
}
}
