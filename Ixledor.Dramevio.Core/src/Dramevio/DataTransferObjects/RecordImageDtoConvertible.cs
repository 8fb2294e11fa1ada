/*
 * Carries a record's image columns as flat nullable values and turns them into a
 * RecordImagePermissionGroup, which nests a RecordImage beside the permission group key. The
 * explicit cast does the mapping, and ToType, which overrides a BaseConvertible member, routes a
 * generic conversion request to that cast.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using System;
    using Ixledor.Common.Lib.Types;
    using Ixledor.Dramevio.Lib.Common;

    public class RecordImageDtoConvertible : BaseConvertible
    {
        public const string ApplicantPrefix = "Applicant";

        public const string CompanyPrefix = "Company";

        public const string ContactPrefix = "Contact";

        public const string CoverPrefix = "Cover";

        public const string PlacementCompanyPrefix = "PlacementCompany";

        public DateTime? ImageDateTime { get; set; }

        public int? ImageDocumentFileId { get; set; }

        public int? ImageDocumentId { get; set; }

        public int? ImageRecordId { get; set; }

        public int? ImageTableId { get; set; }

        public int? ImagePermissionGroupId { get; set; }

        /// <summary>
        /// Copies each field across as is, except ImageTableId, which is cast to DramevioTableId; a
        /// null stays null rather than turning into an enum value.
        /// </summary>
        public static explicit operator RecordImagePermissionGroup(RecordImageDtoConvertible dtoItem)
        {
            // A new RecordImage and a new group are built on every call, and the copied fields are
            // value types, so changing the result later does not touch this object.
            return new RecordImagePermissionGroup
                {
                    RecordImage = new RecordImage
                        {
                            ImageDateTime = dtoItem.ImageDateTime,
                            ImageDocumentFileId = dtoItem.ImageDocumentFileId,
                            ImageDocumentId = dtoItem.ImageDocumentId,
                            ImageRecordId = dtoItem.ImageRecordId,
                            ImageTableId = dtoItem.ImageTableId == null ? null : (DramevioTableId) dtoItem.ImageTableId
                        },
                    ImagePermissionGroupId = dtoItem.ImagePermissionGroupId
                };
        }

        /// <summary>
        /// Supports exactly one target, RecordImagePermissionGroup, by running the explicit cast on
        /// this instance. Every other conversionType throws NotSupportedException, and provider is
        /// not read.
        /// </summary>
        public override object ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(RecordImagePermissionGroup))
            {
                return (RecordImagePermissionGroup) this;
            }

            throw new NotSupportedException();
        }
    }
}
