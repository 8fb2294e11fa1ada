using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IDistributionGroup : ICommonBusinessObject
    {
            /// <summary>
        /// Name
        /// </summary>
        string Name { get; set; }
        /// <summary>
        /// Description
        /// </summary>
        string Description { get; set; }
        /// <summary>
        /// Record Type
        /// </summary>
        DistributionGroupRecordType RecordType { get; set; }
}
}
