/*
 * Describes a disposable dependency-injection container. It registers instances, types, named
 * mappings, factory functions and singletons, and injects into existing objects. It resolves one
 * registration or all of them, and checks whether a type, optionally a named one, is registered.
 */
using System;
using System.Collections.Generic;

namespace Ixledor.Common.Lib.Infrastructure.DependencyResolver
{
    /// <summary>
    /// Interface providing DependcyResolver functionaltiy 
    /// </summary>
    public interface IDependencyResolver : IDisposable
    {
        void Register<T>(T instance);

        void Register<T>(string name, T instance);

        void RegisterType<T>(params object[] parametervalues);

        void RegisterType<T>(string mapping, params object[] parametervalues);

        void RegisterType(Type from, Type to, string name, params object[] parametervalues);

        void RegisterType<T, TTo>(string name, params object[] parametervalues) where TTo : T;

        /// <summary>
        /// This is the only overload with a LifetimeType parameter, and it defaults to Transient
        /// when omitted.
        /// </summary>
        void Register<T, TTo>(LifetimeType lifetimeType = LifetimeType.Transient, params object[] parametervalues)
            where TTo : T;

        void RegisterTypeWithMembers<TFrom, TTo>(params object[] injectionMembers)
            where TTo : TFrom;

        void RegisterTypeWithFactory<TFrom, TTo>(Func<object, object> factoryFunc)
            where TTo : TFrom;

        void RegisterType<TFrom, TTo>(params object[] parametervalues) where TTo : TFrom;

        void RegisterTypeAsSingleton(Type from, Type to, string name, params object[] parametervalues);

        void Inject<T>(T existing);

        /// <summary>
        /// The result is typed by the generic T, separately from the Type argument passed in.
        /// </summary>
        T Resolve<T>(Type type);

        T Resolve<T>(Type type, string name);

        T Resolve<T>();

        T Resolve<T>(string name);

        IEnumerable<T> ResolveAll<T>();

        bool IsRegistered<T>(string nameToCheck = null);
    }
}
