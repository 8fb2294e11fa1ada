using System;
using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IRecordRecurrenceException : ICommonBusinessObject
    {
            int RecordRecurrenceId { get; set; }
        DateTime StartDate { get; set; }
        DateTime EndDate { get; set; }
}
}
