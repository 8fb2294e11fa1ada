/*
 * Actions taken after a data export, with DoNothing as the zero default.
 */
namespace Ixledor.Dramevio.Lib.Common
{
	public enum AfterDataExportAction
	{
		DoNothing = 0,
		OpenFileLocation = 1,
		OpenFile = 2
	}
}
