using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.DistributionGroups.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// DistributionGroupLink.
    /// </summary>
    public class DistributionGroupLink : CommonBusinessObject, IDistributionGroupLink
    {
        /// <summary>
        /// Distribution Group Id
        /// </summary>
        public int DistributionGroupId { get; set; }

        /// <summary>
        /// Table Id.
        /// </summary>
        public DramevioTableId TableId { get; set; }

        /// <summary>
        /// Record Id.
        /// </summary>
        public int RecordId { get; set; }

        /// <summary>
        /// Record Name
        /// </summary>
        public string RecordName { get; set; }

        /// <summary>
        /// UserGroup Record Type.
        /// </summary>
        public UserGroupRecordType? RecordType { get; set; }
    }
}
