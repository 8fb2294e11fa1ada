using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.DataTransferObjects
{
    public interface IPermissionGroupSelectDto : ICommonDataTransferObject
    {
            /// <inheritdoc />
        string Name { get; set; }
}
}
