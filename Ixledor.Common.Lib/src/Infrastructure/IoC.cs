/*
 * Static facade that holds one dependency resolver built from a factory and forwards registration,
 * injection and resolution to it under a single lock. InitializeWith must run before the Register,
 * Inject or Resolve methods, which use the resolver without a null check; Reset disposes it and
 * clears the reference. The parameterless and named Resolve overloads raise RequestRegistration
 * when the target is not yet registered, so handlers can register it on demand. After resolving,
 * they raise RequestInitialisation with the instance. Both events run on the calling thread while
 * the lock is held.
 */
using System;
using System.Collections.Generic;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure.DependencyResolver;

namespace Ixledor.Common.Lib.Infrastructure
{
    using System.Diagnostics;

    [DebuggerStepThrough]
    public static class IoC
    {
	    // ReSharper disable once InconsistentNaming
        private static IDependencyResolver _resolver;

		/// <summary>
		/// Guards every access to the resolver; because a C# lock is reentrant on the same thread,
		/// event handlers can call back into IoC.Register without deadlocking.
		/// </summary>
		private static readonly object LockObject = new object();

		public static event EventHandler<IoCRegistrationRequestArgs> RequestRegistration;
		public static event EventHandler<IoCRegistrationRequestArgs> RequestInitialisation;

		public static bool IsDramevioAgent { get; set; }

		public static void InitializeWith(IDependencyResolverFactory factory)
		{
			Check.Argument.IsNotNull(factory, "factory");
			lock (LockObject)
			{
				// Replaces any resolver created by an earlier call.
				_resolver = factory.CreateInstance();
			}
		}

        public static bool IsInitialised()
        {
	        // Reads the field without taking the lock.
	        return _resolver != null;
        }

		public static bool IsRegistered<T>(string nameToCheck = null)
	    {
		    // Returns false before locking when the resolver has not been created, so callers can
		    // probe before InitializeWith.
		    if (_resolver == null) return false;
		    lock (LockObject)
		    {
			    return _resolver.IsRegistered<T>(nameToCheck);
		    }
	    }

		public static void Register<T>(T instance)
		{
			lock (LockObject)
			{
				Check.Argument.IsNotNull(instance, "instance");
				_resolver.Register(instance);
			}
		}

		public static void Register<T>(string name, T instance)
		{
			lock (LockObject)
			{
				Check.Argument.IsNotNull(name, "name");
				Check.Argument.IsNotNull(instance, "instance");
				_resolver.Register<T>(name, instance);
			}
		}

		public static void RegisterType<T>(params object[] parameterValues)
		{
			lock (LockObject)
			{
				_resolver.RegisterType<T>(parameterValues);
			}
		}

		public static void RegisterType<T>(string mapping, params object[] parameterValues)
		{
			lock (LockObject)
			{
				_resolver.RegisterType<T>(mapping, parameterValues);
			}
		}

		public static void RegisterType(Type from, Type to, string name, params object[] parameterValues)
		{
			lock (LockObject)
			{
				_resolver.RegisterType(from, to, name, parameterValues);
			}
		}

		public static void RegisterType<T, TTo>(string name, params object[] parameterValues) where TTo : T
		{
			lock (LockObject)
			{
				_resolver.RegisterType<T, TTo>(name, parameterValues);
			}
		}

		public static void Register<T, TTo>(LifetimeType lifetimeType = LifetimeType.Transient, params object[] parameterValues) where TTo : T
		{
			lock (LockObject)
			{
				_resolver.Register<T, TTo>(lifetimeType, parameterValues);
			}
		}

		public static void RegisterTypeWithMembers<TFrom, TTo>(params object[] injectionMembers) where TTo : TFrom
		{
			lock (LockObject)
			{
				_resolver.RegisterTypeWithMembers<TFrom, TTo>(injectionMembers);
			}		
		}

		public static void RegisterTypeWithFactory<TFrom, TTo>(Func<object, object> factoryFunc) where TTo : TFrom
		{
			lock (LockObject)
			{
				_resolver.RegisterTypeWithFactory<TFrom, TTo>(factoryFunc);
			}
		}

		public static void RegisterType<TFrom, TTo>(params object[] parameterValues) where TTo : TFrom
		{
			lock (LockObject)
			{
				_resolver.RegisterType<TFrom, TTo>(parameterValues);
			}
		}

		public static void RegisterTypeAsSingleton(Type from, Type to, string name, params object[] parameterValues)
		{
			lock (LockObject)
			{
				_resolver.RegisterTypeAsSingleton(from, to, name, parameterValues);
			}
		}

		public static void Inject<T>(T existing)
		{
			Check.Argument.IsNotNull(existing, "existing");
			lock (LockObject)
			{
				_resolver.Inject(existing);
			}
		}

		public static T Resolve<T>(Type type)
		{
			lock (LockObject)
			{
				Check.Argument.IsNotNull(type, "type");

				return _resolver.Resolve<T>(type);
			}
		}

		public static T Resolve<T>(Type type, string name)
		{
			lock (LockObject)
			{
				Check.Argument.IsNotNull(type, "type");
				Check.Argument.IsNotEmpty(name, "name");

				IoCRegistrationRequestArgs args = new IoCRegistrationRequestArgs {Name = name, InterfaceType = type};

				// Resolution follows whether or not a handler registered the name; unlike the
				// parameterless overload, there is no second check here.
				if (!_resolver.IsRegistered<T>(name))
					OnRequestRegistration(args);

				var toReturn = _resolver.Resolve<T>(type, name);

				args.Item = toReturn;
				// Raised on each call to this overload, not only the first resolution.
				OnRequestInitialisation(args);

				return toReturn;
			}
		}

		public static T Resolve<T>()
		{
			lock (LockObject)
			{
				IoCRegistrationRequestArgs args = new IoCRegistrationRequestArgs {InterfaceType = typeof(T)};

				// If no handler registers T, the second check below throws a descriptive exception
				// before the resolver is asked.
				if (!_resolver.IsRegistered<T>())
					OnRequestRegistration(args);

				// At this point registrations have been done, but something has been weird.
				if (!_resolver.IsRegistered<T>())
					throw new Exception( $"A call to the IoC container raised an exception because the object of type {typeof(T)} has not been registered!" );

				var toReturn = _resolver.Resolve<T>();

				args.Item = toReturn;
				OnRequestInitialisation(args);

				return toReturn;
			}
		}

		public static T Resolve<T>(string name)
		{
			lock (LockObject)
			{
				Check.Argument.IsNotEmpty(name, "name");

				IoCRegistrationRequestArgs args = new IoCRegistrationRequestArgs { Name = name, InterfaceType = typeof(T) };

				if (!_resolver.IsRegistered<T>(name))
					OnRequestRegistration(args);

				var toReturn = _resolver.Resolve<T>(name);

				// Initialisation handlers run after resolution and receive the instance in Item.
				args.Item = toReturn;
				OnRequestInitialisation(args);

				return toReturn;
			}
		}

		public static IEnumerable<T> ResolveAll<T>()
		{
			lock (LockObject)
			{
				return _resolver.ResolveAll<T>();
			}
		}

		public static void Reset()
		{
			lock (LockObject)
			{
				// Disposes and drops the reference, so IsInitialised reports false
				// afterwards.
				_resolver?.Dispose();
				_resolver = null;
			}
		}

		/// <summary>
		/// Lazily fills a caller's field: a null item is resolved and written back through ref, so
		/// later calls return the cached instance. For a value type, item != null is always true
		/// and item is returned unchanged, even when it is 0.
		/// </summary>
		public static T GetVal<T>(ref T item)
		{
			if (item != null)
				return item;

			return item = Resolve<T>();
		}

		private static void OnRequestRegistration(IoCRegistrationRequestArgs args)
        {
            // The sender is null because the events are static.
            RequestRegistration?.Invoke( null, args );
        }

		private static void OnRequestInitialisation(IoCRegistrationRequestArgs args)
		{
			RequestInitialisation?.Invoke( null, args );
		}
	}
}
