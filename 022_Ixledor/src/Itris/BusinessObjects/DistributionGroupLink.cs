using Ixledor.Common.BusinessObjects;
using Ixledor.Itris.Interfaces.DistributionGroups.BusinessObjects;
using Ixledor.Itris.Lib.Common;

namespace Ixledor.Itris.BusinessObjects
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
        public ItrisTableId TableId { get; set; }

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
