/*
 * Four options numbered 0 to 3; CheckIfOpen is 0 and hence the default.
 */
namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
    public enum NewCvMarketingOption
    {
        CheckIfOpen,
        AddToExisting,
        Overwrite,
        SignalCreation
    }
}
