using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IChangeTrackingLogSelectDto : ICommonDataTransferObject, IChangeTrackingLogDto
    {
}
}
