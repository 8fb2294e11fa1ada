/*
 * Sets up the dependency container from a resolver type loaded by name, then runs every registered
 * bootstrapper task. Run initialises the container only when it isn't already initialised, then
 * resolves all IBootstrapperTask instances and executes each in turn. ResetIoC resets the
 * container only if it was initialised.
 */
using System;
using System.Reflection;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Infrastructure.DependencyResolver;
using Ixledor.Common.Lib.Infrastructure.Logging;

namespace Ixledor.Common.Lib.Infrastructure
{
    public static class Bootstrapper
    {
        private static void Init()
        {
            try
            {
                // Any exception raised while creating or installing the resolver is logged and not
                // rethrown, so callers carry on without an error.
                IoC.InitializeWith(
                    new DependencyResolverFactory(
                        "Ixledor.Common.Infrastructure.DependencyInjection.Unity.UnityDependencyResolver, Ixledor.Unity"));
            }
            catch (TargetInvocationException ex)
            {
                Log.Exception(ex);
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
        }

        // Initializes the Dependency Injection Container
        public static void InitialiseIoC()
        {
            Init();
        }

        // Runs Bootstrapper Tasks
        public static void Run()
        {
            if (!IoC.IsInitialised())
            {
                Init();
            }

            IoC.ResolveAll<IBootstrapperTask>().ForEach(t => t.Execute());
        }

        public static void ResetIoC()
        {
            if (IoC.IsInitialised())
            {
                IoC.Reset();
            }
        }
    }
}
