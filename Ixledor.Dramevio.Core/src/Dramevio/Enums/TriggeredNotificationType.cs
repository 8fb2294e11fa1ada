/*
 * Numbered from 1, so the default value of 0 matches no member.
 */
namespace Ixledor.Dramevio.Enums
{
    public enum TriggeredNotificationType
    {
        Terms = 1,
        Placement = 2,
        Job = 3
    }
}
