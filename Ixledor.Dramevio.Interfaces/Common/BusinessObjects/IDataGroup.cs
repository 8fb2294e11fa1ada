using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IDataGroup : ICommonBusinessObject
    {
            /// <summary>
        /// Data Group Name.
        /// </summary>
        string Name { get; set; }
        /// <summary>
        /// Data Group Description.
        /// </summary>
        string Description { get; set; }
        /// <summary>
        /// Record Type.
        /// </summary>
        DataGroupRecordType RecordType { get; set; }
        /// <summary>
        /// Data Group Parent Id.
        /// Null means it is a first level group.
        /// </summary>
        int? ParentDataGroupId { get; set; }
}
}
