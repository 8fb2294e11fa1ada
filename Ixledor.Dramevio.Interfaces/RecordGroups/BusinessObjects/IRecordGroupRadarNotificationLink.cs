using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.RecordGroups.BusinessObjects
{
    public interface IRecordGroupRadarNotificationLink : ICommonBusinessObject
    {
            /// <summary>
        /// One row per user and radar, and Enabled switches that user's alerts without removing the
        /// link.
        /// </summary>
        int RecordGroupRadarId { get; set; }
        int UserId { get; set; }
        bool Enabled { get; set; }
}
}
