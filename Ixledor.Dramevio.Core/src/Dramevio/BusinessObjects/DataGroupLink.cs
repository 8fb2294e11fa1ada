using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// Data Group Link.
    /// </summary>
    public class DataGroupLink : CommonBusinessObject, IDataGroupLink
    {
        /// <summary>
        /// Data Group Id.
        /// </summary>
        public int DataGroupId { get; set; }

        /// <summary>
        /// Record Type.
        /// </summary>
        public DataGroupRecordType RecordType { get; set; }

        /// <summary>
        /// Record Id.
        /// </summary>
        public int RecordId { get; set; }
    }
}
