using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.DataTransferObjects
{
    public interface IPermissionSetSelectDto : ICommonDataTransferObject, IPermissionSetDto
    {
        /// <inheritdoc />
        string PermissionGroupName { get; set; }
        /// <inheritdoc />
        string SourceName1 { get; set; }
        /// <inheritdoc />
        string SourceName2 { get; set; }
}
}
