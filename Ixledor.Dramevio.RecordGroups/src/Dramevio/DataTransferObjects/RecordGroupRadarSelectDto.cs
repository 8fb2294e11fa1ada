/*
 * Extends the radar data with a table id and a nullable last-viewed time. It also adds a nullable
 * notification id and enabled state, so a radar with no notification link can still be
 * represented.
 */
using System;
using Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class RecordGroupRadarSelectDto : RecordGroupRadarDto, IRecordGroupRadarSelectDto
    {
        #region Properties: Public

        public int TableId { get; set; }
        public DateTime? LastViewedDateTime { get; set; }
        public int? RadarNotificationId { get; set; }
        public bool? RadarNotificationEnabled { get; set; }

        #endregion
    }
}
