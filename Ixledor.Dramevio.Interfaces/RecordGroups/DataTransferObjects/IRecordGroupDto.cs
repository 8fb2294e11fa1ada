using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects
{
    public interface IRecordGroupDto : ICommonDataTransferObject
    {
            string Name { get; set; }
        int TableId { get; set; }
        /// <summary>
        /// Nullable, so a group may have no owning user.
        /// </summary>
        int? OwnerUserId { get; set; }
        byte RecordType { get; set; }
}
}
