/*
 * Four delete actions numbered 0 to 3, so an unset value reads as CloseAdvert.
 */
namespace Ixledor.Dramevio.Integrations.Broadbean.Lib.Enums
{
    public enum BroadbeanPostDeleteAction
    {
        CloseAdvert = 0,
        KeepOpen = 1,
        Ask = 2,
        None = 3
    }
}
