namespace Ixledor.Dramevio.Wpf.Core.Interfaces.ViewModels
{
    public interface IDocumentSelectionViewModel
    {
    }
}
