using Ixledor.Common.BusinessObjects;
using Ixledor.Itris.Interfaces.Common.BusinessObjects;
using Ixledor.Itris.Lib.Communications;
using Ixledor.Itris.Lib.Common;

namespace Ixledor.Itris.BusinessObjects
{
    /// <summary>
    /// Business object for Distribution Group.
    /// </summary>
    public class DistributionGroup : CommonBusinessObject, IDistributionGroup
    {
        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Record Type
        /// </summary>
        public DistributionGroupRecordType RecordType { get; set; }

        /// <summary>
        /// Count
        /// </summary>
        public int Count { get; set; }
    }
}
