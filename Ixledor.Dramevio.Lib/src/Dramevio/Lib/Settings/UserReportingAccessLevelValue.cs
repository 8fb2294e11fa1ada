/*
 * Numbers reporting access levels; values jump from GroupMembers (3) to Administrator (10).
 */
namespace Ixledor.Dramevio.Lib.Settings
{
    public enum UserReportingAccessLevelValue
    {
        None = 0,
        User = 1,
        Group = 2,
        GroupMembers = 3,
        Administrator = 10,
        Colleague = 11
    }
}
