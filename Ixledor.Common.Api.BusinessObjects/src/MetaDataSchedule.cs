/*
 * Pairs a DaysOfWeek value with a UTC time of day that together describe a schedule.
 */
using Ixledor.Common.Api.Interfaces.IxledorApi.BusinessObjects;
using Ixledor.Common.Lib.Enums;
using System;

namespace Ixledor.Common.Api.BusinessObjects.IxledorApi.BusinessObjects
{
    public class MetaDataSchedule : IMetaDataSchedule
    {
        public DaysOfWeek DayOfWeek { get; set; }

        public TimeSpan TimeOfDayUtc { get; set; }
    }
}
