using System;
using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IRecordRecurrenceExceptionSelectDto : ICommonDataTransferObject
    {
            int RecordRecurrenceId { get; set; }
        DateTime StartDate { get; set; }
        DateTime EndDate { get; set; }
}
}
