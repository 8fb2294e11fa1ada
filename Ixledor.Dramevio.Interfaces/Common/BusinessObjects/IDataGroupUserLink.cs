using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IDataGroupUserLink : ICommonBusinessObject
    {
            /// <summary>
        /// User Id.
        /// </summary>
        int UserId { get; set; }
        /// <summary>
        /// Data Group Id.
        /// </summary>
        int DataGroupId { get; set; }
        /// <summary>
        /// IsDefault.
        /// </summary>
        bool IsDefault { get; set; }
}
}
