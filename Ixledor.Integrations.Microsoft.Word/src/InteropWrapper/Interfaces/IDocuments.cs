/*
 * An enumerable collection of open documents, with a count and a way to open a file, optionally
 * read-only.
 */
using System.Collections;

namespace Ixledor.Integrations.Microsoft.Word.InteropWrapper.Interfaces
{
	public interface IDocuments : IEnumerable
	{
		// Properties
		int Count { get; }

		// Methods
		IDocument Open(string fileName, bool readOnly = false);
	}
}
