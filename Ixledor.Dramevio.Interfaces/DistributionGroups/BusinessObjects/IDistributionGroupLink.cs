using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.DistributionGroups.BusinessObjects
{
    public interface IDistributionGroupLink : ICommonBusinessObject
    {
            /// <summary>
        /// Distribution Group Id
        /// </summary>
        int DistributionGroupId { get; set; }
        /// <summary>
        /// Table Id.
        /// </summary>
        DramevioTableId TableId { get; set; }
        /// <summary>
        /// Record Id.
        /// </summary>
        int RecordId { get; set; }
        /// <summary>
        /// Record Name
        /// </summary>
        string RecordName { get; set; }
        /// <summary>
        /// UserGroup Record Type.
        /// </summary>
        UserGroupRecordType? RecordType { get; set; }
}
}
