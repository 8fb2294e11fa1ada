/*
 * Attachment sources. From RecordDocument onward the values are implicit, continuing 3 to 9 after
 * RecentFiles (2).
 */
namespace Ixledor.Dramevio.Lib.Common
{
	public enum AttachmentSelectionType
	{
		None = 0,
		Browse = 1,
		RecentFiles = 2,
		RecordDocument,
		SearchRecordDocument,
		GlobalAttachment,
		Email,
		NewCvRepository,
		NewFromTemplate,
		NewFromOriginalCv
	}
}
