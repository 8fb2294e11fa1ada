/*
 * Days of the week numbered 1 to 7 from Sunday. System.DayOfWeek numbers Sunday as 0, so
 * converting from it needs 1 added.
 */
namespace Ixledor.Dramevio.Lib.Accounting
{
    public enum DramevioDayOfWeek
    {
        Sunday = 1,
        Monday = 2,
        Tuesday = 3,
        Wednesday = 4,
        Thursday = 5,
        Friday = 6,
        Saturday = 7
    }
}
