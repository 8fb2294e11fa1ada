/*
 * Save choices passed to IApplication.Quit and IDocument.Close, each with an explicit numeric
 * code.
 */
namespace Ixledor.Integrations.Microsoft.Word.InteropWrapper.Enums
{
	public enum WdSaveOptions
	{
		WdPromptToSaveChanges = -2,
		WdSaveChanges = -1,
		WdDoNotSaveChanges = 0
	}
}
