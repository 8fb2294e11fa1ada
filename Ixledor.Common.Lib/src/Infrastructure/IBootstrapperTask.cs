/*
 * Describes a startup task with one parameterless Execute and no result.
 */
namespace Ixledor.Common.Lib.Infrastructure
{
    public interface IBootstrapperTask
    {
        void Execute();
    }
}
