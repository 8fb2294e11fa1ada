using System;
using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.DataTransferObjects
{
    public interface ITermsSentAuditHistorySelectDto : ICommonDataTransferObject, ITermsSentAuditHistoryDto
    {
}
}
