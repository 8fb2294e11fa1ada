/*
 * Mail merge access for a document, which attaches a data source given by its file path.
 */
namespace Ixledor.Integrations.Microsoft.Word.InteropWrapper.Interfaces
{
	public interface IMailMerge
	{
		void OpenDataSource(string pathDataSource);
	}
}
