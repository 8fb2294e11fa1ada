namespace Ixledor.Common.Interfaces.BusinessObjects
{
    public interface IPluginCatalog<TPluginInterface>
    {
        bool IsAssemblyModuleNameValid();

        object PluginKey { get; }

        string PluginName { get; }
    }
}
