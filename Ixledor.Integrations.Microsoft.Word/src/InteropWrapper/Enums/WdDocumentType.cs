/*
 * Kinds a document reports through IDocument.Type; the numbers are set explicitly, so member order
 * does not matter.
 */
namespace Ixledor.Integrations.Microsoft.Word.InteropWrapper.Enums
{
	public enum WdDocumentType
	{
		WdTypeDocument = 0,
		WdTypeFrameset = 2,
		WdTypeTemplate = 1
	}
}
