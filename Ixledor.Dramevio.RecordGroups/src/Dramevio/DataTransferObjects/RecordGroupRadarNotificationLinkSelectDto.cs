/*
 * Adds no members of its own: it reuses the notification-link fields and exposes them through the
 * select interface.
 */
using Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class RecordGroupRadarNotificationLinkSelectDto : RecordGroupRadarNotificationLinkDto, IRecordGroupRadarNotificationLinkSelectDto
    {
    }
}
