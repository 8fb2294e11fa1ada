/*
 * Serializable value recording where a record's image lives (document file, document, owning
 * record and table) and its date and time. The Update methods return modified copies and leave the
 * instance as it was. HasImageData decides whether enough is set for the image to be used.
 */
using System;
using System.Runtime.Serialization;

namespace Ixledor.Dramevio.Lib.Common
{
	[DataContract]
	public struct RecordImage
	{
		/// <summary>
		/// Default value with every property null, so its HasImageData is false.
		/// </summary>
		public static readonly RecordImage Empty;

		/// <summary>
		/// The call to this() zero-initialises the struct so the auto-properties can be assigned
		/// here under older C# rules.
		/// </summary>
		public RecordImage(DateTime? imageDateTime, int? imageDocumentFileId, int? imageDocumentId, int? imageRecordId, DramevioTableId? imageTableId)
			: this()
		{
			ImageDateTime = imageDateTime;
			ImageDocumentFileId = imageDocumentFileId;
			ImageDocumentId = imageDocumentId;
			ImageRecordId = imageRecordId;
			ImageTableId = imageTableId;
		}
		
		[DataMember(Name = "ImageDateTime")]
		public DateTime? ImageDateTime { get; set; }
		
		[DataMember(Name = "ImageDocumentFileId")]
		public int? ImageDocumentFileId { get; set; }

		[DataMember(Name = "ImageDocumentId")]
		public int? ImageDocumentId { get; set; }

		[DataMember(Name = "ImageRecordId")]
		public int? ImageRecordId { get; set; }

		[DataMember(Name = "ImageTableId")]
		public DramevioTableId? ImageTableId { get; set; }
		
		/// <summary>
		/// Lifted comparisons with null give false, so a null id counts as absent. For example,
		/// ImageDocumentFileId 5 with ImageDateTime set gives true, but the same ids with a null
		/// ImageDateTime give false.
		/// </summary>
		public bool HasImageData => (ImageDocumentId > 0 || ImageDocumentFileId > 0) && ImageDateTime.HasValue;

		/// <summary>
		/// Copies every property except ImageDateTime, which takes the argument, including null.
		/// </summary>
		public RecordImage UpdateImageDateTime(DateTime? imageDateTime)
		{
			return new RecordImage
			{
				ImageDateTime = imageDateTime,
				ImageDocumentFileId = ImageDocumentFileId,
				ImageDocumentId = ImageDocumentId,
				ImageRecordId = ImageRecordId,
				ImageTableId = ImageTableId
			};
		}

		/// <summary>
		/// Replaces both table and record id together, so the two always come from the same caller.
		/// </summary>
		public RecordImage UpdateImageTableIdRecordId(DramevioTableId? imageTableId, int? imageRecordId)
		{
			return new RecordImage
			{
				ImageDateTime = ImageDateTime,
				ImageDocumentFileId = ImageDocumentFileId,
				ImageDocumentId = ImageDocumentId,
				ImageRecordId = imageRecordId,
				ImageTableId = imageTableId
			};
		}
	}
}
