/*
 * Extends a posting configuration with the six nullable image fields, so one read row carries both
 * the target's settings and its image.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using System;
    using Ixledor.Dramevio.Interfaces.RecordPosting.DataTransferObjects;

    /// <summary>
    /// Adds the image group that RecordImageDtoConvertible converts.
    /// </summary>
    public class RecordPostingConfigurationSelectDto : RecordPostingConfigurationDto, IRecordPostingConfigurationSelectDto
    {
        public DateTime? ImageDateTime { get; set; }

        public int? ImageDocumentFileId { get; set; }

        public int? ImageDocumentId { get; set; }

        public int? ImageRecordId { get; set; }

        /// <summary>
        /// When this value is copied into RecordImageDtoConvertible, a null stays null after the
        /// cast to DramevioTableId.
        /// </summary>
        public int? ImageTableId { get; set; }

        public int? ImagePermissionGroupId { get; set; }
    }
}
