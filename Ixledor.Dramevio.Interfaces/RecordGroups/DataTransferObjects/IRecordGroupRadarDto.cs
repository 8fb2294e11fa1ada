using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects
{
    public interface IRecordGroupRadarDto : ICommonDataTransferObject
    {
            int RecordGroupId { get; set; }
        byte RadarMode { get; set; }
        string Definition { get; set; }
        /// <summary>
        /// Null when the search has not yet been run.
        /// </summary>
        DateTime? LastRunDateTime { get; set; }
}
}
