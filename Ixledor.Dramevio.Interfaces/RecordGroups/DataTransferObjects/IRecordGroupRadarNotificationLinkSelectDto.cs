using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects
{
    public interface IRecordGroupRadarNotificationLinkSelectDto : ICommonDataTransferObject, IRecordGroupRadarNotificationLinkDto
    {
}
}
