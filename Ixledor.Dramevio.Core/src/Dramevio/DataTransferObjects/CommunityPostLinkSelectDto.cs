/*
 * Read shape of a post link whose added fields are all strings or nullable ints and dates, so any
 * of them can be null when the linked record lacks that detail.
 */
using System;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <summary>
    /// Adds display data for the linked record, such as its name, image and status colour.
    /// </summary>
    public class CommunityPostLinkSelectDto : CommunityPostLinkDto, ICommunityPostLinkSelectDto
    {
        #region Public Properties

        public string CompanyName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string IndustryListItemName { get; set; }
        public string JobTitle { get; set; }
        /// <summary>
        /// These six image fields are the same set carried by CommunicationLinkSelectDto and
        /// EmailLookupDataSelectDto.
        /// </summary>
        public DateTime? ImageDateTime { get; set; }
        public int? ImageDocumentFileId { get; set; }
        public int? ImageDocumentId { get; set; }
        public int? ImageRecordId { get; set; }
        public int? ImageTableId { get; set; }
        public int? ImagePermissionGroupId { get; set; }

        /// <summary>
        /// Nullable, so a missing status reads as null rather than zero, unlike
        /// InstitutionTypeColour on EducationInstituteSelectDto.
        /// </summary>
        public int? StatusColour { get; set; }

        #endregion
    }
}
