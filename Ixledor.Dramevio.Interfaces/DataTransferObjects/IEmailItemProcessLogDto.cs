using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.DataTransferObjects
{
    public interface IEmailItemProcessLogDto : ICommonDataTransferObject
    {
            /// <summary>
        /// Nullable so that a log entry need not point to another entry.
        /// </summary>
        int? EmailItemProcessLogId { get; set; }
        byte Direction { get; set; }
        string MachineName { get; set; }
        string MessageId { get; set; }
        string InReplyTo { get; set; }
}
}
