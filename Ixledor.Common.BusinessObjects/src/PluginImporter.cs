/*
 * Discovers plugin catalogs through MEF from the DLLs in a directory and keeps one catalog per
 * plugin key. A derived class implements Import and calls the protected overload, passing by
 * reference the sequence to read after composition. Each DLL is first composed alone in a
 * throwaway container, so an assembly that fails to load is logged and skipped rather than
 * aborting the whole import. The DLLs that pass are combined into one catalog and composed into
 * this object. The resulting catalogs are then filtered, sorted by name and deduplicated by key
 * into PluginCatalogs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Infrastructure.File;
using Ixledor.Common.Lib.Infrastructure.Logging;


namespace Ixledor.Common.BusinessObjects
{
    public abstract class PluginImporter<TPluginCatalog, TPluginInterface> : IPluginImporter<TPluginCatalog,TPluginInterface> 
        where TPluginCatalog : IPluginCatalog<TPluginInterface> where TPluginInterface : class
    {
        public abstract void Import();

        protected PluginImporter() { }

        #region [Properties]

        public IList<TPluginCatalog> PluginCatalogs { get; set; }

        #endregion

        #region [Import Method]

        protected void Import(ref IEnumerable<TPluginCatalog> pluginCatalogs, Predicate<string> dllFileNamePredicate, string directory = null)
        {
            var fileWrapper = new FileWrapper();
            // Replaced before any work starts, so a failing import leaves an empty list rather
            // than the previous result.
            PluginCatalogs = new List<TPluginCatalog>();

            try
            {
                var aggregateCatalog = new AggregateCatalog();
                // With no directory given, the application base directory is scanned.
                directory = directory ?? AppDomain.CurrentDomain.BaseDirectory;

                // A network path only changes the logged message; loading goes ahead either way.
                if (fileWrapper.IsNetworkPath(directory))
                {
                    Console.WriteLine($"WARN Loading MEF from a Network Path directory: {directory}");
                    Log.Warning($"WARN Loading MEF from a Network Path directory: {directory}");
                }
                else
                {
                    Console.WriteLine($"INFO Loading MEF from directory: {directory}");
                    Log.Info($"Loading MEF from directory: {directory}");
                }

                AddValidCatalogs(directory, aggregateCatalog, dllFileNamePredicate);

                var container = new CompositionContainer(aggregateCatalog);
                // Satisfies this object's imports from every DLL that passed its trial
                // composition; a CompositionException here is logged and rethrown.
                AttributedModelServices.ComposeParts(container, this);

                var plugins = new StringBuilder();
                plugins.Append("Loading MEF Summary\r\n");


                // Catalogs whose assembly fails IsAssemblyModuleNameValid are dropped. Because the
                // loop runs in PluginName order, the first name alphabetically wins for a
                // duplicated key. Two catalogs with key A named "Zed" and "Alpha" keep only
                // "Alpha".
                foreach (TPluginCatalog pluginCatalog in pluginCatalogs.Where(t => t.IsAssemblyModuleNameValid()).OrderBy(t => t.PluginName))
                {
                    // Keys are compared with Equals, so duplicates are caught only for key types
                    // with value equality.
                    if (PluginCatalogs.All(t => !t.PluginKey.Equals(pluginCatalog.PluginKey)))
                    {
                        PluginCatalogs.Add(pluginCatalog);
                        plugins.AppendFormat("\tPluginCatalogs: {0}\r\n", pluginCatalog.PluginName);
                    }
                        
                }

                // The caller's variable is null after a successful import.
                pluginCatalogs = null;

                Console.WriteLine(plugins.ToString());
                Log.Info(plugins.ToString());
            }
            catch (ReflectionTypeLoadException e)
            {
                Console.WriteLine(@"- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -");
                Console.WriteLine("FATAL {0}\r\n", e.Message);
                Log.Exception(e);

                // Rethrowing with throw keeps the original stack trace for the caller.
                throw;
            }
            catch (CompositionException c)
            {
                Console.WriteLine(@"- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -");
                Console.WriteLine("FATAL {0}\r\n", c.Message);
                Log.Exception(c);
                throw;
            }

            PluginCatalogs = PluginCatalogs;
        }

        #endregion

        #region [Private Methods]

        private void AddValidCatalogs(string directory, AggregateCatalog aggregateCatalog, Predicate<string> dllFileNamePredicate)
        {
            // Only top-level files ending in lower-case ".dll" are considered, because this
            // EndsWith call is case-sensitive.
            foreach (var item in Directory.GetFiles(directory).Where(i => i.EndsWith(".dll")).ToArray())
            {
                // A null predicate accepts every DLL; otherwise the predicate sees the bare file
                // name, not the full path.
                if (dllFileNamePredicate == null || dllFileNamePredicate(Path.GetFileName(item)))
                {
                    var catalog = new AggregateCatalog();
                    
                    try
                    {
                        // Trial composition of this DLL alone. If it throws, the DLL is logged and
                        // left out of aggregateCatalog, and the remaining files are still
                        // processed.
                        catalog.Catalogs.Add(new AssemblyCatalog(item));
                        var testContainer = new CompositionContainer(catalog);
                        AttributedModelServices.ComposeParts(testContainer, this);
                        testContainer.Dispose();

                        // A new catalog for the same file is added only after the trial succeeded.
                        aggregateCatalog.Catalogs.Add(new AssemblyCatalog(item));
                    }
                    catch (ReflectionTypeLoadException ex)
                    {
                        Log.Info($"ReflectionTypeLoadException while trying to add {item} : {ex.Message}");
                        // Loader messages are deduplicated before logging, so repeated identical
                        // failures appear once.
                        var messages = ex.LoaderExceptions.Select(lEx => lEx.Message).Distinct();

                        foreach (var msg in messages)
                        {
                            Log.Info($"Loader exception: {msg}");
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Info($"Exception while trying to add {item} : {ex.Message}");
                    }
                }
            }
        }

        #endregion
    }
}
