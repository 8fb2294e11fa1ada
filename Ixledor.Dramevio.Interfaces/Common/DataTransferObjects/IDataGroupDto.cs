using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IDataGroupDto : ICommonDataTransferObject
    {
            string Name { get; set; }
        string Description { get; set; }
        byte RecordType { get; set; }
        /// <summary>
        /// Null for a group at the top of the tree.
        /// </summary>
        int? ParentDataGroupId { get; set; }
}
}
