using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects
{
    public interface IRecordGroupRadarSelectDto : ICommonDataTransferObject
    {
            int RecordGroupId { get; set; }
        byte RadarMode { get; set; }
        string Definition { get; set; }
        /// <summary>
        /// Null when the search has not yet been run.
        /// </summary>
        DateTime? LastRunDateTime { get; set; }
        int TableId { get; set; }
        DateTime? LastViewedDateTime { get; set; }
        bool? RadarNotificationEnabled { get; set; }
        /// <summary>
        /// Null when the user has no alert setting for this search.
        /// </summary>
        int? RadarNotificationId { get; set; }
}
}
