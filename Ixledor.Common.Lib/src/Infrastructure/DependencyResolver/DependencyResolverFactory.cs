using System;

namespace Ixledor.Common.Lib.Infrastructure.DependencyResolver
{
    /// <summary>
    /// Creates the resolver from its assembly-qualified type name (see DependencyResolverTypeName),
    /// so the container's assembly is loaded only at run time.
    /// </summary>
    public class DependencyResolverFactory : IDependencyResolverFactory
    {
        private readonly Type _resolverType;

        public DependencyResolverFactory(string resolverTypeName)
        {
            _resolverType = Type.GetType(resolverTypeName, true, true);
        }

        public IDependencyResolver CreateInstance()
        {
            return (IDependencyResolver)Activator.CreateInstance(_resolverType);
        }
    }
}
