/*
 * Converts pre-placement records between the query row, the business object and the write DTO. The
 * read path adds display data around the editable fields: person and contact names, company and
 * status names, the active flag and a nested image group built from flat image columns. The two
 * write-side conversions carry only the editable fields: job, placement and person ids, job title,
 * dates, employment type, status list item, likelihood and notes. Display data set on the business
 * object is therefore dropped on the way to the DTO.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    public class PrePlacementAdaptor : CommonWorkspaceAdaptor<IPrePlacement, IPrePlacementSelectDto, IPrePlacementDto>
    {
        /// <summary>
        /// Employment type is a nullable code cast to a nullable BusinessType, so null stays null
        /// and an undefined code is kept as is; the status list item id is copied unchanged, with
        /// no null-to-0 default.
        /// </summary>
        public override IPrePlacement CreateBusinessObject(IPrePlacementSelectDto item)
        {
            // The image group is always created here, even when every image column is null, so
            // RecordImagePermissionGroup is never null on objects from this method.
            return new PrePlacement
            {
                JobId = item.JobId,
                PlacementId = item.PlacementId,
                PersonId = item.PersonId,
                JobTitle = item.JobTitle,
                StartDate = item.StartDate,
                EndDate = item.EndDate,
                EmploymentType = (BusinessType?)item.EmploymentType,
                StatusListItemId = item.StatusListItemId,

                Liklihood = item.Liklihood,
                Notes = item.Notes,
                PersonTitle = item.PersonTitle,
                PersonFirstName = item.PersonFirstName,
                PersonMiddleName = item.PersonMiddleName,
                PersonLastName = item.PersonLastName,
                StatusName = item.StatusName,
                CompanyName = item.CompanyName,
                ContactTitle = item.ContactTitle,
                ContactFirstName = item.ContactFirstName,
                ContactMiddleName = item.ContactMiddleName,
                ContactLastName = item.ContactLastName,
                IsActive = item.IsActive,

                RecordImagePermissionGroup = new RecordImagePermissionGroup
                {
                    RecordImage = new RecordImage
                    {
                        ImageDateTime = item.ImageDateTime,
                        ImageDocumentFileId = item.ImageDocumentFileId,
                        ImageDocumentId = item.ImageDocumentId,
                        ImageRecordId = item.ImageRecordId,
                        ImageTableId = (DramevioTableId?)item.ImageTableId
                    },
                    ImagePermissionGroupId = item.ImagePermissionGroupId
                }
            };
        }

        /// <summary>
        /// Display names, the active flag and the image group are not in the write DTO, so they
        /// stay at their defaults on the returned object.
        /// </summary>
        public override IPrePlacement CreateBusinessObjectFromDto(IPrePlacementDto item)
        {
            return new PrePlacement
            {
                JobId = item.JobId,
                PlacementId = item.PlacementId,
                PersonId = item.PersonId,
                JobTitle = item.JobTitle,
                StartDate = item.StartDate,
                EndDate = item.EndDate,
                EmploymentType = (BusinessType?)item.EmploymentType,
                StatusListItemId = item.StatusListItemId,

                Liklihood = item.Liklihood,
                Notes = item.Notes
            };
        }

        /// <summary>
        /// Employment type goes back as a nullable byte, null staying null; all other fields are
        /// copied unchanged, mirroring CreateBusinessObjectFromDto field for field.
        /// </summary>
        public override IPrePlacementDto CreateDataTransferObject(IPrePlacement item)
        {
            return new PrePlacementDto
            {
                JobId = item.JobId,
                PlacementId = item.PlacementId,
                PersonId = item.PersonId,
                JobTitle = item.JobTitle,
                StartDate = item.StartDate,
                EndDate = item.EndDate,
                EmploymentType = (byte?)item.EmploymentType,
                StatusListItemId = item.StatusListItemId,

                Liklihood = item.Liklihood,
                Notes = item.Notes
            };
        }
    }
}
