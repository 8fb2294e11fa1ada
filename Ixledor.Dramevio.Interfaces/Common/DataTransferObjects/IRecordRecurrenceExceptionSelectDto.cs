using System;
using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IRecordRecurrenceExceptionSelectDto : ICommonDataTransferObject, IRecordRecurrenceExceptionDto
    {
}
}
