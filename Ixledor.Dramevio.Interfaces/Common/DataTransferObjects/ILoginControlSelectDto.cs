using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface ILoginControlSelectDto : ICommonDataTransferObject, ILoginControlDto
    {
        /// <inheritdoc />
        string UserFirstName { get; set; }
        /// <inheritdoc />
        string UserLastName { get; set; }
}
}
