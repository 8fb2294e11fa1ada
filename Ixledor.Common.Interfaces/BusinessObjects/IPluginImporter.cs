namespace Ixledor.Common.Interfaces.BusinessObjects
{
    public interface IPluginImporter<TPluginCatalog, TPluginInterface>
    {
    }
}
