using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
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
