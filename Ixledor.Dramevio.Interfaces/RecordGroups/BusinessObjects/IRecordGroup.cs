using Ixledor.Dramevio.Lib.Common;
using Ixledor.Common.Interfaces.BusinessObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.RecordGroups.BusinessObjects
{
    public interface IRecordGroup : ICommonBusinessObject
    {
            RecordGroupRecordType RecordType { get; set; }
        string Name { get; set; }
        /// <summary>
        /// These rights describe the current user's link to the group, and match the fields
        /// RecordGroupUserLinkDao stores.
        /// </summary>
        bool CanAssign { get; set; }
        bool CanRemove { get; set; }
        bool CanFlag { get; set; }
        bool IsHidden { get; set; }
        int? OwnerUserId { get; set; }
        bool IsShared { get; set; }
        /// <summary>
        /// Which table's records the group holds; CanHaveRadar depends on it.
        /// </summary>
        DramevioTableId TableId { get; set; }
}
}
