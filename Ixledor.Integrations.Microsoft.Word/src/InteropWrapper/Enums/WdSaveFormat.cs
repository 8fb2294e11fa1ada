/*
 * File formats that IDocument.SaveAs accepts, each given an explicit numeric code.
 */
namespace Ixledor.Integrations.Microsoft.Word.InteropWrapper.Enums
{
	public enum WdSaveFormat
	{
		WdFormatXmlTemplate = 14,
		WdFormatDocumentDefault = 16,
		WdFormatPdf = 17,
		WdFormatXps = 18
	}
}
