/*
 * Exposes, read-only, a message text and an integer service id.
 */
namespace Ixledor.Common.Wpf.Interfaces.Services.Application
{
    public interface INavigationServiceLoadingArgs
    {
        string Message { get; }

        int ServiceId { get; }
    }
}
