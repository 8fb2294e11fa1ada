/*
 * Common base for mediator messages; the inherited Handled flag is what the mediator reads to
 * decide dispatch results.
 */
using System.ComponentModel;
namespace Ixledor.Common.Lib.Infrastructure.Mediator
{
    public abstract class BaseMediatorMessage : HandledEventArgs
    {
    }
}
