/*
 * Numbered from 1, so the default value of 0 names no tab.
 */
namespace Ixledor.Dramevio.Enums
{
    public enum RecordGroupTabMenu
    {
        GroupList = 1,
        ShareList = 2,
        Radar = 3,
    }
}
