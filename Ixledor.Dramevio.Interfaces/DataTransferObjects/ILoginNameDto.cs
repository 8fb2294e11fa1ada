using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.DataTransferObjects
{
    public interface ILoginNameDto : ICommonDataTransferObject
    {
            /// <inheritdoc />
        string AliasName { get; set; }
        /// <inheritdoc />
        string Login { get; set; }
        /// <inheritdoc />
        string Password { get; set; }
}
}
