using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IPermissionOverrideLogSelectDto : ICommonDataTransferObject, IPermissionOverrideLogDto
    {
        /// <inheritdoc />
        string AgreedUserFirstName { get; set; }
        /// <inheritdoc />
        string AgreedUserLastName { get; set; }
}
}
