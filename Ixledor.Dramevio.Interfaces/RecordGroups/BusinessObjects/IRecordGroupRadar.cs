using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.RecordGroups.BusinessObjects
{
    public interface IRecordGroupRadar : ICommonBusinessObject
    {
            int RecordGroupId { get; set; }
        /// <summary>
        /// RadarMode and Definition together describe the saved search that the alert reruns.
        /// </summary>
        RecordGroupRadarType RadarMode { get; set; }
        string Definition { get; set; }
        DateTime? LastRunDateTime { get; set; }
}
}
