using Ixledor.Common.Wpf.Interfaces.Services.Dialog;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Wpf.Core.Interfaces.ViewModels;
using Ixledor.Dramevio.Wpf.Core.Lib.Arguments;
using System;

namespace Ixledor.Dramevio.Wpf.Core.Interfaces.Services.Dialog
{
    /// <summary> Manages the dialogs used for choosing and adding documents. </summary>
    public interface IDocumentDialogService : IBaseDialogService
    {
        /// <summary> Opens a dialog to select an internal document. </summary>
        /// <param name="args"> The arguments. </param>
        bool SelectInternalDocument(DocumentArgs args);

        /// <summary> Opens a dialog to select a document from the record. </summary>
        /// <param name="args"> The arguments. </param>
        bool SelectFromRecord(DocumentArgs args);

        /// <summary>
        /// Adds the file at filePath to the record; the callback hands back the next input view
        /// model to show.
        /// </summary>
        void AddNewDocument(ITableRecordId tableRecordId, string filePath, Action<object> setCurrentInputViewModel);

        /// <summary> Gets the document selection and file upload details view model. </summary>
        /// <param name="args"> The arguments. </param>
        /// <returns> The view model. </returns>
        IDocumentSelectionViewModel GetDocumentSelectionViewModel(DocumentArgs args);
    }
}
