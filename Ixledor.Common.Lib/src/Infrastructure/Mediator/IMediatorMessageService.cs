/*
 * Describes a message broker keyed by message type. Handlers register and unregister per owning
 * object for a BaseMediatorMessage subtype. Senders dispatch through Send or SendAll, each
 * available directly or as a Task, and every send reports a bool.
 */
using System.Threading.Tasks;

namespace Ixledor.Common.Lib.Infrastructure.Mediator
{
    public interface IMediatorMessageService
    {
        void Register<T>(object obj, System.EventHandler<T> handler) where T : BaseMediatorMessage;
        
        void CleanUp<T>();
        
        void Unregister<T>(object obj, System.EventHandler<T> handler) where T : BaseMediatorMessage;

        bool Send<T>(object sender, T message) where T : BaseMediatorMessage;
        
        bool SendAll<T>(object sender, T message) where T : BaseMediatorMessage;

        Task<bool> SendAsync<T>(object sender, T message) where T : BaseMediatorMessage;

        Task<bool> SendAllAsync<T>(object sender, T message) where T : BaseMediatorMessage;
    }
}
