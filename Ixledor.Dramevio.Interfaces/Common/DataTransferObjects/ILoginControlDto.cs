using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface ILoginControlDto : ICommonDataTransferObject
    {
            /// <inheritdoc />
        int UserId { get; set; }
        /// <inheritdoc />
        byte LoginAction { get; set; }
        /// <inheritdoc />
        byte LoginOption { get; set; }
        /// <inheritdoc />
        bool LoginMonday { get; set; }
        /// <inheritdoc />
        bool LoginTuesday { get; set; }
        /// <inheritdoc />
        bool LoginWednesday { get; set; }
        /// <inheritdoc />
        bool LoginThursday { get; set; }
        /// <inheritdoc />
        bool LoginFriday { get; set; }
        /// <inheritdoc />
        bool LoginSaturday { get; set; }
        /// <inheritdoc />
        bool LoginSunday { get; set; }
        /// <inheritdoc />
        bool IsAllday { get; set; }
        /// <inheritdoc />
        TimeSpan? StartTime { get; set; }
        /// <inheritdoc />
        TimeSpan? EndTime { get; set; }
        /// <inheritdoc />
        byte TimeOption { get; set; }
        /// <inheritdoc />
        DateTime? StartDate { get; set; }
        /// <inheritdoc />
        DateTime? EndDate { get; set; }
        /// <inheritdoc />
        string IpAddress { get; set; }
        /// <inheritdoc />
        string MachineName { get; set; }
}
}
