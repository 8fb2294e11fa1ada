/*
 * Holds a record group's radar settings: the group id, a mode byte and a definition string. It
 * also holds the nullable time of the last run, which is null when no run time is set.
 */
using System;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class RecordGroupRadarDto : CommonDataTransferObject, IRecordGroupRadarDto
    {
        #region Properties: Public

        public int RecordGroupId { get; set; }
        public byte RadarMode { get; set; }
        public string Definition { get; set; }
        public DateTime? LastRunDateTime { get; set; }

        #endregion
    }
}
