namespace Ixledor.Common.Lib.Infrastructure.DependencyResolver
{
    /// <summary>
    /// How long a registered mapping's instances live in the container.
    /// </summary>
    public enum LifetimeType
    {
        Transient = 0,
        Singleton = 1,
        ExternalControlled = 2,
        HierarchicalLifetime = 3,
        PerResolve = 4,
        PerThread = 5
    }
}
