/*
 * Carries the six nullable image fields for one record as a flat row, in the same shape that
 * RecordImageDtoConvertible converts.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using System;
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

    /// <summary>
    /// Image data for one source record, keyed by SourceRecordId and TableId.
    /// </summary>
    public class RecordImageDataSelectDto : IRecordImageDataSelectDto
    {
        public int SourceRecordId { get; set; }

        /// <summary>
        /// This key is a plain int, unlike the nullable ImageTableId, so an unset key reads as zero
        /// rather than null.
        /// </summary>
        public int TableId { get; set;}

        public DateTime? ImageDateTime { get; set; }

        public int? ImageDocumentFileId { get; set; }

        public int? ImageDocumentId { get; set; }

        public int? ImageRecordId { get; set; }

        public int? ImageTableId { get; set; }

        public int? ImagePermissionGroupId { get; set; }
    }
}
