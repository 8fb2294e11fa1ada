/*
 * Plain data holder for a record group's radar: its mode, definition text, target table, last run
 * and view times, and the linked notification id and enabled flag, each settable with no checks.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;


namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// Represents the businessobject instance that exists as a recordgroupradar in the database
    /// </summary>
    public class RecordGroupRadar : CommonBusinessObject, IRecordGroupRadar
    {
        #region Data
        public int RecordGroupId { get; set; }

        public RecordGroupRadarType RadarMode { get; set; }

        public string Definition { get; set; }

        /// <summary>
        /// Nullable, so a radar can exist with no recorded run or view time.
        /// </summary>
        public DateTime? LastRunDateTime { get; set; }

        public DramevioTableId TableId { get; set; }

        public DateTime? LastViewedDateTime { get; set; }

        public int? RadarNotificationId { get; set; }

        public bool? RadarNotificationEnabled { get; set; }
        #endregion
    }
}
