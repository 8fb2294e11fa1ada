using Ixledor.Common.Lib;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure.DependencyResolver;
using Unity;
using Unity.Injection;
using Unity.Lifetime;
using Unity.Resolution;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Ixledor.Common.Infrastructure.DependencyInjection.Unity
{
    /// <summary>
    /// Defines the <see cref="UnityDependencyResolver"/> class.
    /// </summary>
    [DebuggerStepThrough]
    public class UnityDependencyResolver : DisposableResource, IDependencyResolver
    {
        /// <summary>
        /// container by unity.
        /// </summary>
        private readonly IUnityContainer _container;

        /// <summary>
        /// Initializes a new instance of the <see cref="UnityDependencyResolver"/> class.
        /// </summary>
        public UnityDependencyResolver()
            : this(new UnityContainer())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UnityDependencyResolver"/> class.
        /// </summary>
        /// <param name="container"> The container.</param>
        public UnityDependencyResolver(IUnityContainer container)
        {
            // The container is held for the whole lifetime of this resolver and is disposed with
            // it, even when the caller supplied it.
            Check.Argument.IsNotNull(container, "container");
            _container = container;
        }

        /// <summary>
        /// Register object instance to container.
        /// </summary>
        /// <typeparam name="T">
        /// The register object type.
        /// </typeparam>
        /// <param name="instance">
        /// the register object instance.
        /// </param>
        public void Register<T>(T instance)
        {
            Check.Argument.IsNotNull(instance, "instance");
            // Registering again for the same T replaces the earlier default instance, which is not
            // disposed.
            _container.RegisterInstance(instance, new CallerOwnedLifetimeManager());
        }

        /// <summary>
        /// Register a type with one name alias to another.
        /// </summary>
        /// <typeparam name="T">the register object type.</typeparam>
        /// <param name="name">the object alias.</param>
        /// <param name="instance">the real instance.</param>
        public void Register<T>(string name, T instance)
        {
            Check.Argument.IsNotNull(name, "name");
            Check.Argument.IsNotNull(instance, "instance");
            // Name and instance are both required, so no unnamed registration can be made through
            // this overload.
            _container.RegisterInstance(name, instance, new CallerOwnedLifetimeManager());
        }

        /// <summary>
        /// Registers the type.
        /// </summary>
        /// <typeparam name="T">parameter type</typeparam>
        /// <typeparam name="TTo">parameter type</typeparam>
        /// <param name="lifetimeType">Type of the lifetime.</param>
        /// <param name="parametervalues">The parametervalues.</param>
        public void Register<T, TTo>(LifetimeType lifetimeType = LifetimeType.Transient, params object[] parametervalues)
            where TTo : T
        {
            // The same constructor selection applies whichever lifetime is chosen below. An empty
            // parametervalues array selects the parameterless constructor of TTo.
            var injectionConstructor = new InjectionConstructor(parametervalues);
            // A lifetimeType value outside the six cases below matches no case, so nothing is
            // registered and no error is raised.
            switch (lifetimeType)
            {
                // Singleton maps to a container-controlled lifetime, which holds one instance for
                // the life of the container. The dispose below releases that instance along with
                // the container.
                case LifetimeType.Singleton:
                    _container.RegisterType<T, TTo>(new ContainerControlledLifetimeManager(), injectionConstructor);
                    break;
                // With an externally controlled lifetime, the container only holds a reference to
                // the instance. The caller owns the object and its disposal.
                case LifetimeType.ExternalControlled:
                    _container.RegisterType<T, TTo>(new ExternallyControlledLifetimeManager(), injectionConstructor);
                    break;
                case LifetimeType.HierarchicalLifetime:
                    _container.RegisterType<T, TTo>(new HierarchicalLifetimeManager(), injectionConstructor);
                    break;
                case LifetimeType.PerResolve:
                    _container.RegisterType<T, TTo>(new PerResolveLifetimeManager(), injectionConstructor);
                    break;
                case LifetimeType.PerThread:
                    _container.RegisterType<T, TTo>(new PerThreadLifetimeManager(), injectionConstructor);
                    break;
                case LifetimeType.Transient:
                    _container.RegisterType<T, TTo>(new TransientLifetimeManager(), injectionConstructor);
                    break;
            }

        }

        /// <summary>
        /// Register a object type to the container.
        /// </summary>
        /// <typeparam name="T"> The register type</typeparam>
        /// <param name="parametervalues">
        /// The parameters for constructor.
        /// </param>
        public void RegisterType<T>(params object[] parametervalues)
        {
            // Unlike the other overloads, this registers T as its own concrete type with no
            // mapping. Calling it again for the same T replaces the earlier constructor choice.
            _container.RegisterType<T>(new InjectionConstructor(parametervalues));
        }

        /// <summary>
        /// Register a object type with mapping name to the container.
        /// </summary>
        /// <typeparam name="T">The register type</typeparam>
        /// <param name="mapping">The name that mapping to the type.</param>
        /// <param name="parametervalues">the parameter values for the constructor</param>
        public void RegisterType<T>(string mapping, params object[] parametervalues)
        {
            _container.RegisterType<T>(mapping, new InjectionConstructor(parametervalues));
        }

        /// <summary>
        /// Registers the type.
        /// </summary>
        /// <param name="from">From type</param>
        /// <param name="to">To type</param>
        /// <param name="name">The name.</param>
        /// <param name="parametervalues">The parametervalues.</param>
        public void RegisterType(Type from, Type to, string name, params object[] parametervalues)
        {
            // A null name registers the default mapping for from, so it overwrites any earlier
            // unnamed mapping of the same type.
            _container.RegisterType(from, to, name, new InjectionConstructor(parametervalues));
        }

        /// <summary>
        /// Register a type by type name to the container.
        /// </summary>
        /// <typeparam name="T">base type.</typeparam>
        /// <typeparam name="TTo">sub type</typeparam>
        /// <param name="name">The named type name by.</param>
        /// <param name="parametervalues">The parameter values for the constructor</param>
        public void RegisterType<T, TTo>(string name, params object[] parametervalues)
            where TTo : T
        {
            _container.RegisterType<T, TTo>(name, new InjectionConstructor(parametervalues));
        }

        /// <summary>
        /// Register a type from to type with injection members.
        /// </summary>
        /// <typeparam name="TFrom">base type</typeparam>
        /// <typeparam name="TTo">subtype</typeparam>
        /// <param name="injectionMembers">The injection members.</param>
        public void RegisterTypeWithMembers<TFrom, TTo>(params object[] injectionMembers)
            where TTo : TFrom
        {
            // A null array passes straight through as null. Any element that is not an
            // InjectionMember makes Cast throw InvalidCastException when ToArray runs, before
            // anything is registered.
            _container.RegisterType<TFrom, TTo>(injectionMembers == null ? null : injectionMembers.Cast<InjectionMember>().ToArray());
        }

        /// <summary>
        /// Registers the type with factory.
        /// </summary>
        /// <typeparam name="TFrom">The type of from.</typeparam>
        /// <typeparam name="TTo">The type of to.</typeparam>
        /// <param name="factoryFunc">The factory function.</param>
        public void RegisterTypeWithFactory<TFrom, TTo>(Func<object, object> factoryFunc)
            where TTo : TFrom
        {
            // The factory is invoked on every resolve, because no lifetime manager is given and
            // Unity defaults to transient. It receives the container as its argument. The object
            // it returns is cast to TFrom by the caller of Resolve, not checked here.
            _container.RegisterType<TFrom, TTo>(new InjectionFactory(factoryFunc.Invoke));
        }

        /// <summary>
        /// Register a type from to type with constructor parameter values.
        /// </summary>
        /// <typeparam name="TFrom">base type</typeparam>
        /// <typeparam name="TTo">subtype</typeparam>
        /// <param name="parametervalues">The parameter values.</param>
        public void RegisterType<TFrom, TTo>(params object[] parametervalues)
            where TTo : TFrom
        {
            _container.RegisterType<TFrom, TTo>(new InjectionConstructor(parametervalues));
        }

        /// <summary>
        /// Register a type with singleton lifecycle.
        /// </summary>
        /// <param name="from">base type</param>
        /// <param name="to">any sub type of base type</param>
        /// <param name="name">
        /// The name.
        /// </param>
        /// <param name="parametervalues">
        /// The parameter values.
        /// </param>
        public void RegisterTypeAsSingleton(Type @from, Type to, string name, params object[] parametervalues)
        {
            // The singleton is keyed by both from and name. Two different names for the same from
            // therefore give two separate shared instances.
            _container.RegisterType(from, to, name,
                 new ContainerControlledLifetimeManager(), new InjectionConstructor(parametervalues));
        }

        /// <summary>
        /// Inject container to the object through property injection.
        /// </summary>
        /// <param name="existing"> The object.</param>
        /// <typeparam name="T"> parameter type</typeparam>
        public void Inject<T>(T existing)
        {
            Check.Argument.IsNotNull(existing, "existing");
            // BuildUp fills only the properties and methods marked for injection on the existing
            // object. It does not construct a new one, so constructor parameters play no part.
            _container.BuildUp<T>(existing, new ResolverOverride[0]);
        }

        /// <summary>
        /// Resolves the specified type.
        /// </summary>
        /// <typeparam name="T">The resolve type</typeparam>
        /// <param name="type">The type.</param>
        /// <returns>
        /// instance of the resolving object
        /// </returns>
        public T Resolve<T>(Type type)
        {
            Check.Argument.IsNotNull(type, "type");
            // The cast to T happens after resolution, so a type that resolves to something
            // unrelated to T throws InvalidCastException rather than ResolutionFailedException.
            return (T)_container.Resolve(type, new ResolverOverride[0]);
        }

        /// <summary>
        /// Resolves the specified type.
        /// </summary>
        /// <typeparam name="T">The resolve type</typeparam>
        /// <param name="type">The type.</param>
        /// <param name="name">The name.</param>
        /// <returns>
        /// instance of the resolving object
        /// </returns>
        public T Resolve<T>(Type type, string name)
        {
            Check.Argument.IsNotNull(type, "type");
            // Named resolves reject empty names, which keeps them from silently falling through to
            // the default registration.
            Check.Argument.IsNotEmpty(name, "name");
            return (T)_container.Resolve(type, name, new ResolverOverride[0]);
        }

        /// <summary>
        /// Resolve a object.
        /// </summary>
        /// <typeparam name="T">the resolve type</typeparam>
        /// <returns>instance of the resolving object</returns>
        public T Resolve<T>()
        {
            return _container.Resolve<T>( new ResolverOverride[0]);
        }

        /// <summary>
        /// Resolve a object by name.
        /// </summary>
        /// <typeparam name="T">the resolve type</typeparam>
        /// <param name="name">the object name in container.</param>
        /// <returns>instance of the resolving object</returns>
        public T Resolve<T>(string name)
        {
            // Like the Type-based overload, an empty name is refused here so that only a real
            // named registration is looked up.
            Check.Argument.IsNotEmpty(name, "name");
            return _container.Resolve<T>(name, new ResolverOverride[0]);
        }

        /// <summary>
        /// Resolves all registered types of certain contract <typeparamref name="T"/>.
        /// If no instance is found, null is returned.
        /// </summary>
        /// <typeparam name="T">The contract type.</typeparam>
        /// <returns></returns>
        public IEnumerable<T> ResolveAll<T>()
        {
            try
            {
                var registeredObjects = _container.ResolveAll<T>( new ResolverOverride[0]);
                // Unity returns an enumerable here rather than null, so the registered objects are
                // returned straight away whenever it produces a non-empty one. The steps below only
                // run if it yields null or an empty sequence.
                if (registeredObjects != null && registeredObjects.Any())
                {
                    return registeredObjects;
                }

                // When nothing is registered for T, the caller gets null rather than an empty
                // sequence. Callers must check for null before enumerating.
                if (!IsRegistered<T>())
                {
                    return null;
                }

                // The value starts as default(T) so that a failed resolve below is treated the
                // same as an absent instance.
                var singleInstance = default(T);
                try
                {
                    // This is the default registration only: it falls back to a single unnamed
                    // resolve when the named enumeration gave nothing.
                    singleInstance = _container.Resolve<T>( new ResolverOverride[0]);
                }
                catch (ResolutionFailedException)
                //container and parent container does not contain a registered type for type T anymore
                {
                }

                // A resolved instance equal to default(T) counts as not found, so this also
                // returns null. For a value type T, a legitimately resolved zero value is reported
                // as missing. A found instance comes back as a read-only list of one element.
                return Equals(singleInstance, default(T))
                           ? null
                           : new List<T>() { singleInstance }.AsReadOnly();
            }
            catch (ResolutionFailedException)
            //container and parent container does not contain a registered type for type T anymore
            {
            }

            // This is reached only when the outer ResolveAll call itself threw
            // ResolutionFailedException. That failure is reported as null rather than rethrown.
            return null;
        }

        /// <summary>
        /// Determines whether the specified name to check is registered.
        /// </summary>
        /// <typeparam name="T">the object type.</typeparam>
        /// <param name="nameToCheck">The name by registered.</param>
        /// <returns>
        /// <c>true</c> if the specified name to check is registered;
        /// otherwise, <c>false</c>.
        /// </returns>
        public bool IsRegistered<T>(string nameToCheck = null)
        {
            // A null name checks the default registration only. A non-null name, even an empty
            // one, checks that exact name.
            if (nameToCheck != null)
            {
                return _container.IsRegistered<T>(nameToCheck);
            }
            else
            {
                return _container.IsRegistered<T>();
            }
        }

        /// <summary>
        /// Disposes the specified class disposing.
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> [class disposing].</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The container is released only on explicit disposal. The finalizer path skips
                // it, since managed objects may already be collected by then.
                _container.Dispose();
            }

            // The base class runs after the container has been released, so its own cleanup sees a
            // disposed container.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Holds a registered instance as the container-controlled lifetime does, but never disposes
        /// it, as the caller made it and may still use it: Unity 5 disposes the instance that a
        /// registration replaces, and a replaced data proxy disposes the launcher's HTTP client.
        /// </summary>
        private sealed class CallerOwnedLifetimeManager : ContainerControlledLifetimeManager
        {
            protected override void Dispose(bool disposing)
            {
            }
        }
    }
}
