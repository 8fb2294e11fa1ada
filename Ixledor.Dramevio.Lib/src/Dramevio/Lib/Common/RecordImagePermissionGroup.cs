/*
 * Pairs a RecordImage with an optional permission group id. UpdateRecordImage returns a copy
 * holding the new image and the same group id, leaving the original unchanged.
 */
namespace Ixledor.Dramevio.Lib.Common
{
	public struct RecordImagePermissionGroup
	{
		public static readonly RecordImagePermissionGroup Empty;
		
		public RecordImage RecordImage { get; set; }
		
		public int? ImagePermissionGroupId { get; set; }

		public RecordImagePermissionGroup UpdateRecordImage(RecordImage recordImage)
		{
			return new RecordImagePermissionGroup
			{
				RecordImage = recordImage,
				ImagePermissionGroupId = ImagePermissionGroupId
			};
		}
	}
}
