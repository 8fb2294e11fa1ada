/*
 * Immutable mediator message recording an area id together with start and end times.
 */
using System;

namespace Ixledor.Common.Lib.Infrastructure.Mediator
{
    public class RunTimeLoggerMediatorMessage : BaseMediatorMessage
    {
        public RunTimeLoggerMediatorMessage(int areaId, DateTime startTime, DateTime endTime)
        {
            StartTime = startTime;
            EndTime = endTime;
            AreaId = areaId;
        }

        public int AreaId { get; }

        public DateTime StartTime { get; }

        public DateTime EndTime { get; }

        /// <summary>
        /// Computed on each read. A start of 10:00:00 and an end of 10:00:02.5 give 2.5 seconds;
        /// the result is negative if end precedes start.
        /// </summary>
        public TimeSpan TimeSpan => EndTime - StartTime;
    }
}
