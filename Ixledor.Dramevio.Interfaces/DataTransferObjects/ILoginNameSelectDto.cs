using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.DataTransferObjects
{
    public interface ILoginNameSelectDto : ICommonDataTransferObject
    {
            /// <inheritdoc />
        string AliasName { get; set; }
        /// <inheritdoc />
        string Login { get; set; }
        /// <inheritdoc />
        string Password { get; set; }
        /// <inheritdoc />
        int? AssignedUserId { get; set; }
}
}
