using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.DataTransferObjects
{
    public interface IPermissionGroupDto : ICommonDataTransferObject
    {
            /// <inheritdoc />
        string Name { get; set; }
        /// <inheritdoc />
        string PermissionSetXmlData { get; set; }
}
}
