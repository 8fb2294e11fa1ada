/*
 * Hooks CefSharp assembly loading so that CefSharp assemblies load from an x64 or x86 subfolder of
 * the application base that matches the process bitness. Initialise must run before any CefSharp
 * type is needed, because it performs the dependency check and registers the AssemblyResolve
 * handler. Later calls do nothing.
 */
using System;
using System.IO;
using System.Reflection;
using Ixledor.Common.Lib.Infrastructure.Logging;

namespace Ixledor.Common.Wpf.CustomControls.Helpers.CefSharp
{
    public static class CefSharpAssemblyLoader
    {
        public static bool IsDependencyCheckFailed => !IsDependencyCheckPassed;
        /// <summary>
        /// This stays false, its default, until Initialise has run the check.
        /// </summary>
        public static bool IsDependencyCheckPassed { get; private set; }

        public static bool IsInitialised { get; private set; }

        public static void Initialise()
        {
            if (IsInitialised)
            {
                return;
            }

            IsDependencyCheckPassed = CheckDependencies();

            AppDomain.CurrentDomain.AssemblyResolve += Resolve;
            IsInitialised = true;
        }

        /// <summary>
        /// Returns false only when loading the core runtime DLL throws. If the file is absent
        /// nothing is loaded and the check still reports true.
        /// </summary>
        private static bool CheckDependencies()
        {
            var cefSharpDllName = Path.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase, Environment.Is64BitProcess ? "x64" : "x86","CefSharp.Core.Runtime.dll");

            try
            {
                if (File.Exists(cefSharpDllName)) 
                    Assembly.LoadFile(cefSharpDllName);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Only handles names that start with CefSharp and returns null for everything else, so the
        /// runtime keeps probing as usual for those.
        /// </summary>
        private static Assembly Resolve(object sender, ResolveEventArgs args)
        {
            if (args.Name.StartsWith("CefSharp"))
            {
                // The simple name is taken from the text before the first comma, so a full name of
                // the form CefSharp.Core, Version=..., Culture=neutral becomes CefSharp.Core.dll.
                var assemblyName = args.Name.Split(new[] { ',' }, 2)[0] + ".dll";

                var archSpecificPath = Path.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase, Environment.Is64BitProcess ? "x64" : "x86",assemblyName);

                try
                {
                    if (!File.Exists(archSpecificPath))
                    {
                        // Don't throw an exception for content resource assemblies, instead fallback to english.
                        if (archSpecificPath.EndsWith(".resources.dll", StringComparison.InvariantCultureIgnoreCase))
                            return null;

                        // This is caught by the outer handler below, logged and rethrown, so the
                        // failed load surfaces to the code that needed the assembly.
                        throw new FileNotFoundException($"Cannot find '{archSpecificPath}' assembly");
                    }


                    try
                    {
                        return Assembly.LoadFile(archSpecificPath);
                    }
                    catch (FileNotFoundException)
                    {
                        //This is a known error, the file is searching in the default path:
                        //When something missing the file will not be found even https://visualstudio.microsoft.com/downloads/ installed is x86
                        // That means that in the end, something missing.
                        throw new FileLoadException("It seems that 'Microsoft Visual C++ 2015-2019 Redistributable (x86) - 14.28.29914' is missing");
                    }
                    
                }
                catch (Exception e)
                {
                    Log.Exception(e);
                    // A bare throw rethrows the original exception with its stack trace after
                    // logging it.
                    throw;
                }

               
            }

            return null;
        }
    }
}
