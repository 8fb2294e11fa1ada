using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.DataTransferObjects
{
    public interface ILoginNameSelectDto : ICommonDataTransferObject, ILoginNameDto
    {
        /// <inheritdoc />
        int? AssignedUserId { get; set; }
}
}
