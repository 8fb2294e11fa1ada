/*
 * Links one user to one record group radar, with an Enabled switch. The common transfer-object
 * members are inherited from the base class.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class RecordGroupRadarNotificationLinkDto : CommonDataTransferObject, IRecordGroupRadarNotificationLinkDto
    {
        #region Properties: Public

        public int RecordGroupRadarId { get; set; }
        public int UserId { get; set; }
        public bool Enabled { get; set; }

        #endregion
    }
}
