/*
 * One open document: it exposes its mail merge and its type, raises Closed, closes with an
 * optional save choice, and saves either in place or to a new file and format.
 */
using Ixledor.Integrations.Microsoft.Word.InteropWrapper.Enums;

namespace Ixledor.Integrations.Microsoft.Word.InteropWrapper.Interfaces
{
	public interface IDocument
	{
		event System.EventHandler Closed;

		// Properties.
		IMailMerge MailMerge { get; }
		WdDocumentType Type { get; }

		// Methods.
		void Close(WdSaveOptions? saveChanges = null);
		void Save();
		void SaveAs(string fileName, WdSaveFormat? fileFormat = null);
	}
}
