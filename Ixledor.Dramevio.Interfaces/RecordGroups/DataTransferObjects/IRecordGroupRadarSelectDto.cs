using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects
{
    public interface IRecordGroupRadarSelectDto : ICommonDataTransferObject, IRecordGroupRadarDto
    {
        int TableId { get; set; }
        DateTime? LastViewedDateTime { get; set; }
        bool? RadarNotificationEnabled { get; set; }
        /// <summary>
        /// Null when the user has no alert setting for this search.
        /// </summary>
        int? RadarNotificationId { get; set; }
}
}
