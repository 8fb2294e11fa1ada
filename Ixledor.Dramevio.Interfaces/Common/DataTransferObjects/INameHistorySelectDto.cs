using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface INameHistorySelectDto : ICommonDataTransferObject, INameHistoryDto
    {
}
}
