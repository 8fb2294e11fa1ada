/*
 * Ties a task plugin catalog to ICatalogTask. It adds no members and only passes the plugin key,
 * and optionally a name, on to the PluginCatalog constructors.
 */
using Ixledor.Common.Interfaces.BusinessObjects.Task;

namespace Ixledor.Common.BusinessObjects.Task
{
    public abstract class CatalogTask<TTaskClass, TTaskInterface> : PluginCatalog<TTaskClass, TTaskInterface>, ICatalogTask<TTaskInterface>
        where TTaskClass : TTaskInterface
        where TTaskInterface : class
    {
        protected CatalogTask(object pluginKey) : base(pluginKey)
        {
        }

        protected CatalogTask(object pluginKey, string pluginName) : base(pluginKey, pluginName)
        {
        }
    }
}
