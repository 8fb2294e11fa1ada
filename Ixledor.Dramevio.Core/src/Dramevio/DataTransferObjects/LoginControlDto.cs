using System;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <inheritdoc cref="ILoginControlDto" />
    public class LoginControlDto : CommonDataTransferObject, ILoginControlDto
    {
        #region Properties

        /// <inheritdoc />
        public int UserId { get; set; }

        /// <inheritdoc />
        public byte LoginAction { get; set; }

        /// <inheritdoc />
        public byte LoginOption { get; set; }

        /// <inheritdoc />
        public bool LoginMonday { get; set; }

        /// <inheritdoc />
        public bool LoginTuesday { get; set; }

        /// <inheritdoc />
        public bool LoginWednesday { get; set; }

        /// <inheritdoc />
        public bool LoginThursday { get; set; }

        /// <inheritdoc />
        public bool LoginFriday { get; set; }

        /// <inheritdoc />
        public bool LoginSaturday { get; set; }

        /// <inheritdoc />
        public bool LoginSunday { get; set; }

        /// <inheritdoc />
        public bool IsAllday { get; set; }

        /// <inheritdoc />
        public TimeSpan? StartTime { get; set; }

        /// <inheritdoc />
        public TimeSpan? EndTime { get; set; }

        /// <inheritdoc />
        public byte TimeOption { get; set; }

        /// <inheritdoc />
        public DateTime? StartDate { get; set; }

        /// <inheritdoc />
        public DateTime? EndDate { get; set; }

        /// <inheritdoc />
        public string IpAddress { get; set; }

        /// <inheritdoc />
        public string MachineName { get; set; }

        #endregion
    }
}
