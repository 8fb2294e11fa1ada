/*
 * Numbers delivery methods from Unsent (0) to HandDeliver (3), with AdobeSign at 10.
 */
namespace Ixledor.Dramevio.Lib.Placements
{
    public enum ContractPeriodActivityTransportMethod
    {
        Unsent = 0,
        Post = 1,
        Email = 2,
        HandDeliver = 3,
        AdobeSign = 10,
    }
}
