/*
 * Converts record posting configurations among three shapes: a select row that includes image
 * details, a DTO that carries only the editable settings, and the business object. Only the
 * select-row path fills the nested RecordImagePermissionGroup, and neither DTO direction touches
 * it. Format is cast from a number to RecordPostingFormat on the way in and narrowed to a byte on
 * the way out. No method checks for a null argument.
 */
using Ixledor.Dramevio.Interfaces.RecordPosting.BusinessObjects;
using Ixledor.Dramevio.Interfaces.RecordPosting.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    /// <summary>
    /// The type arguments name the business object, the select row and the DTO, in that order. They
    /// match the parameter and return types of the three overrides below, and no state is kept
    /// between calls.
    /// </summary>
    public class RecordPostingConfigurationAdaptor : Ixledor.Common.Adaptors.CommonWorkspaceAdaptor<IRecordPostingConfiguration, IRecordPostingConfigurationSelectDto, IRecordPostingConfigurationDto>
    {
        /// <summary>
        /// Builds the full configuration from a select row, including the nested image and
        /// permission-group details that only this path fills in.
        /// </summary>
        public override IRecordPostingConfiguration CreateBusinessObject(IRecordPostingConfigurationSelectDto item)
        {
            // A new RecordImagePermissionGroup and RecordImage are built on every call, even when
            // every image column is empty, so objects from this path never have a null group.
            // ImageTableId keeps null as null, and any other value is cast to DramevioTableId
            // without a defined-value check, so a stored 7 becomes (DramevioTableId)7.
            return new Ixledor.Dramevio.BusinessObjects.RecordPostingConfiguration
            {
                Name = item.Name,
                Url = item.Url,
                Format = (Ixledor.Dramevio.Enums.RecordPostingFormat)item.Format,
                IsAvailableForApplicant = item.IsAvailableForApplicant,
                IsAvailableForCompany = item.IsAvailableForCompany,
                IsAvailableForContact = item.IsAvailableForContact,
                IsAvailableForJob = item.IsAvailableForJob,
                IsAvailableForPlacement = item.IsAvailableForPlacement,
                EnableMultiRecordPosting = item.EnableMultiRecordPosting,
                RecordImagePermissionGroup = new Ixledor.Dramevio.Lib.Common.RecordImagePermissionGroup
                {
                    RecordImage = new Ixledor.Dramevio.Lib.Common.RecordImage
                    {
                        ImageDateTime = item.ImageDateTime,
                        ImageDocumentFileId = item.ImageDocumentFileId,
                        ImageDocumentId = item.ImageDocumentId,
                        ImageRecordId = item.ImageRecordId,
                        ImageTableId = item.ImageTableId == null ? null : (Ixledor.Dramevio.Lib.Common.DramevioTableId)item.ImageTableId
                    },
                    ImagePermissionGroupId = item.ImagePermissionGroupId
                }
            };
        }

        /// <summary>
        /// Maps only the editable settings; the image group is left unset, so an object built from
        /// a DTO carries no image details.
        /// </summary>
        public override IRecordPostingConfiguration CreateBusinessObjectFromDto(IRecordPostingConfigurationDto item)
        {
            // Format is cast straight from the DTO's number, and C# does not check that the number
            // names a defined member, so an unknown value comes through unchanged. A null item
            // throws on the first member access.
            return new Ixledor.Dramevio.BusinessObjects.RecordPostingConfiguration
            {
                Name = item.Name,
                Url = item.Url,
                Format = (Ixledor.Dramevio.Enums.RecordPostingFormat)item.Format,
                IsAvailableForApplicant = item.IsAvailableForApplicant,
                IsAvailableForCompany = item.IsAvailableForCompany,
                IsAvailableForContact = item.IsAvailableForContact,
                IsAvailableForJob = item.IsAvailableForJob,
                IsAvailableForPlacement = item.IsAvailableForPlacement,
                EnableMultiRecordPosting = item.EnableMultiRecordPosting
            };
        }

        /// <summary>
        /// The image group is not written back, so posting a DTO never changes stored image
        /// details; Format is narrowed to a byte.
        /// </summary>
        public override IRecordPostingConfigurationDto CreateDataTransferObject(IRecordPostingConfiguration item)
        {
            // Writes the same nine settings that CreateBusinessObjectFromDto reads, so a DTO round
            // trip keeps Name, Url, Format and the six flags. Image details read from a select row
            // are lost once the object has gone to a DTO and back.
            return new Ixledor.Dramevio.DataTransferObjects.RecordPostingConfigurationDto
            {
                Name = item.Name,
                Url = item.Url,
                Format = (byte)item.Format,
                IsAvailableForApplicant = item.IsAvailableForApplicant,
                IsAvailableForCompany = item.IsAvailableForCompany,
                IsAvailableForContact = item.IsAvailableForContact,
                IsAvailableForJob = item.IsAvailableForJob,
                IsAvailableForPlacement = item.IsAvailableForPlacement,
                EnableMultiRecordPosting = item.EnableMultiRecordPosting
            };
        }
    }
}
