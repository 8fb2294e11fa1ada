/*
 * Holds one assembly-qualified type name: the type before the comma, the assembly after it.
 */
namespace Ixledor.Common.Lib.Infrastructure.DependencyResolver
{
    public struct DependencyResolverTypeName
    {
        public const string Unity =
            "Ixledor.Common.Infrastructure.DependencyInjection.Unity.UnityDependencyResolver, Ixledor.Unity";
    }
}
