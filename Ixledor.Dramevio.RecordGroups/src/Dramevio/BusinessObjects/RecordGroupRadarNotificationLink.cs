using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// Represents the businessobject instance that exists as a recordgroupradarnotificationlink in the database.
    /// </summary>
    public class RecordGroupRadarNotificationLink : CommonBusinessObject, IRecordGroupRadarNotificationLink
    {
        #region Data

        /// <summary>
        /// One row per user and radar, and Enabled switches that user's alerts without removing the
        /// link.
        /// </summary>
        public int RecordGroupRadarId { get; set; }

        public int UserId { get; set; }

        public bool Enabled { get; set; }
        #endregion
    }
}
