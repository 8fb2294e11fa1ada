using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IDataGroupLink : ICommonBusinessObject
    {
            /// <summary>
        /// Data Group Id.
        /// </summary>
        int DataGroupId { get; set; }
        /// <summary>
        /// Record Id.
        /// </summary>
        int RecordId { get; set; }
        /// <summary>
        /// Record Type.
        /// </summary>
        DataGroupRecordType RecordType { get; set; }
}
}
