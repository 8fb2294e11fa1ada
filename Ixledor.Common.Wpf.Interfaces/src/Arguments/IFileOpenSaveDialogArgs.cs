/*
 * Declares the directory, default extension and file name for file dialogs, plus a Filter that has
 * no setter here and is changed through the Set methods.
 */
namespace Ixledor.Common.Wpf.Interfaces.Arguments
{
    public interface IFileOpenSaveDialogArgs
    {
        string InitialDirectory { get; set; }

        string DefaultExtension { get; set; }

        string FileName { get; set; }

        string Filter { get; }

        void SetFilterToImages();

        void SetFilterToHtml();

        void SetPlainTextFilter();

        void SetFilterToDocuments();

        void SetFilter(string filter);
    }
}
