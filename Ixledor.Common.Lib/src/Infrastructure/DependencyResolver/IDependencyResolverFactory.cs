namespace Ixledor.Common.Lib.Infrastructure.DependencyResolver
{
    /// <summary>
    /// Interface for creating a <see cref="IDependencyResolver" />
    /// </summary>
    public interface IDependencyResolverFactory
    {
        IDependencyResolver CreateInstance();
    }
}
