/*
 * Mutable carrier for a person's alert settings: two independent boolean flags and a byte
 * interval, on top of the common transfer-object base.
 */
using System;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class JobAlertOptionsDto: CommonDataTransferObject, IJobAlertOptionsDto
    {
        #region IJobAlertOptionsDTO Members

        public Int32 PersonId { get; set; }
        public bool IsSentBySms { get; set; }
        public bool IsSentByEmail { get; set; }
        /// <summary>
        /// Stored as a Byte, so values range from 0 to 255, and this type gives them no unit.
        /// </summary>
        public Byte JobAlertInterval { get; set; }

        #endregion
    }
}
