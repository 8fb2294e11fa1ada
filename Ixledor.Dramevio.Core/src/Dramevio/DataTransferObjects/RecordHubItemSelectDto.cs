/*
 * Describes one item in a record hub as a flat row on the common DTO base. It carries display
 * names, the six image fields, a status colour and the ordering and access data. Most fields are
 * nullable. RecordOrder, SourceRecordId and TableId are plain ints, so they read as zero when
 * unset.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using System;
    using Ixledor.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

    /// <summary>
    /// Item shown in a record hub, ordered by RecordOrder, with image, status and access group
    /// data.
    /// </summary>
    public class RecordHubItemSelectDto : CommonDataTransferObject, IRecordHubItemSelectDto
    {
        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string JobTitle { get; set; }

        public string CompanyName { get; set; }

        /// <summary>
        /// This field and the five after it form the same image group that
        /// RecordImageDtoConvertible turns into a RecordImagePermissionGroup.
        /// </summary>
        public DateTime? ImageDateTime { get; set; }

        public int? ImageDocumentFileId { get; set; }

        public int? ImageDocumentId { get; set; }

        public int? ImageRecordId { get; set; }

        public int? ImageTableId { get; set; }

        public int? ImagePermissionGroupId { get; set; }

        public int? StatusColour { get; set; }

        public byte? PlacementCurrentStatus { get; set; }

        public int RecordOrder { get; set; }

        public int? AccessUserGroupId { get; set; }

        public byte? WorkType { get; set; }

        /// <summary>
        /// Together with TableId, this matches the SourceRecordId and TableId key used by
        /// RecordImageDataSelectDto.
        /// </summary>
        public int SourceRecordId { get; set; }

        public int TableId { get; set; }
    }
}
