using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects
{
    public interface IRecordGroupRadarNotificationLinkDto : ICommonDataTransferObject
    {
            int RecordGroupRadarId { get; set; }
        int UserId { get; set; }
        /// <summary>
        /// Lets a subscription be kept but switched off.
        /// </summary>
        bool Enabled { get; set; }
}
}
