/*
 * Base for a plugin entry that carries a key, a display name and a Create factory, and can check
 * the assembly that holds the concrete plugin class.
 */
using System.Reflection;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Extensions;


namespace Ixledor.Common.BusinessObjects
{
    public abstract class PluginCatalog<TPluginClass, TPluginInterface> : IPluginCatalog<TPluginInterface>
        where TPluginClass : TPluginInterface where TPluginInterface : class
    {
        public abstract TPluginInterface Create();

        /// <summary>
        /// The display name defaults to the key's ToString text.
        /// </summary>
        protected PluginCatalog(object pluginKey)
            : this(pluginKey, pluginKey.ToString())
        {
        }

        protected PluginCatalog(object pluginKey, string pluginName)
        {
            PluginKey = pluginKey;
            PluginName = pluginName;
        }

        public object PluginKey { get; }

        public string PluginName { get; }

        public bool IsAssemblyModuleNameValid()
        {
            var module = Assembly.GetAssembly(typeof(TPluginClass)).ManifestModule;

            // Compares the manifest module's file name with its scope name; PluginImporter drops
            // catalogs for which this is false.
            return module.Name.EqualsNeutral(module.ScopeName);
        }
    }
}
