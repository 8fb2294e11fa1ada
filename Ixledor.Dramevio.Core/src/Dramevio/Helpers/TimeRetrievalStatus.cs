/*
 * Successful is an alias of Success: both are 1, so they compare equal, and either name may appear
 * when the value is formatted.
 */
namespace Ixledor.Dramevio.Helpers
{
    public enum TimeRetrievalStatus
    {
        None,
        Success,
        Failed,
        Successful = Success
    }
}
