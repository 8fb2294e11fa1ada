using Ixledor.Common.BusinessObjects;
using Ixledor.Itris.Interfaces.Common.BusinessObjects;

namespace Ixledor.Itris.BusinessObjects
{
    /// <summary>
    /// Business object for DataGroupUserLink.
    /// </summary>
    public class DataGroupUserLink : CommonBusinessObject, IDataGroupUserLink
    {
        /// <summary>
        /// User Id.
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// Data Group Id.
        /// </summary>
        public int DataGroupId { get; set; }

        /// <summary>
        /// IsDefault.
        /// </summary>
        public bool IsDefault { get; set; }
    }
}
