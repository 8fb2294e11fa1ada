/*
 * Read model for a job offer. It inherits every JobOfferDto field and adds display data for the
 * company contact, the job and a second contact, the person, the supplier, the CV submission,
 * submission levels, reminders, the placement and two image groups. All members are
 * auto-properties with no logic, so every value comes from whatever fills the object.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class JobOfferSelectDto: JobOfferDto, IJobOfferSelectDto
    {
        #region IJobOfferSelectDto Members

        /// <summary>
        /// These contact fields sit beside the inherited CompanyContactId. The JobCompanyContact*
        /// group further down describes a second contact with its own nullable id.
        /// </summary>
        public string CompanyContactTitle { get; set; }
        public string CompanyContactFirstName { get; set; }
        public string CompanyContactMiddleName { get; set; }
        public string CompanyContactLastName { get; set; }
        public string CompanyContactJobTitle { get; set; }
        /// <summary>
        /// These unprefixed telephone and email fields are declared only here. The Person and
        /// JobCompanyContact groups have their own prefixed equivalents.
        /// </summary>
        public string DefaultTelephone { get; set; }
        public string DefaultEmail { get; set; }
        public string StatusName { get; set; }
        public int? StatusColour { get; set; }
        /// <summary>
        /// StatusType and WorkType are bytes that read 0 when unset, unlike the nullable colour
        /// values.
        /// </summary>
        public Byte StatusType { get; set; }
        public string JobTitle { get; set; }
        /// <summary>
        /// Non-nullable, so an unset CompanyId reads 0.
        /// </summary>
        public int CompanyId { get; set; }
        public string JobReference { get; set; }
        public DateTime? JobStartDate { get; set; }
        public DateTime? JobEndDate { get; set; }
        public byte WorkType { get; set; }
        public int? JobStatusListItemId { get; set; }
        public string JobStatusName { get; set; }
        public int? JobCompanyContactId { get; set; }
        public string JobCompanyContactTitle { get; set; }
        public string JobCompanyContactFirstName { get; set; }
        public string JobCompanyContactMiddleName { get; set; }
        public string JobCompanyContactLastName { get; set; }
        public string JobCompanyContactJobTitle { get; set; }
        public string JobCompanyContactDefaultTelephone { get; set; }
        public string JobCompanyContactDefaultEmail { get; set; }
        public string CompanyName { get; set; }
        public string PersonTitle { get; set; }
        public string PersonFirstName { get; set; }
        public string PersonMiddleName { get; set; }
        public string PersonLastName { get; set; }
        public string PersonDefaultTelephone { get; set; }
        public string PersonDefaultEmail { get; set; }
        public bool IsActive { get; set; }
        public DateTime? RejectedDate { get; set; }
        public int? SourceMediaId { get; set; }
        public string SourceMediaName { get; set; }
        public int? MediaChannelListItemId { get; set; }
        /// <summary>
        /// Nullable table and record id pair for the supplier. The name strings below can be null
        /// independently of that pair.
        /// </summary>
        public int? SuppliedByTableId { get; set; }
        public int? SuppliedByRecordId { get; set; }
        public string SuppliedByPersonTitle { get; set; }
        public string SuppliedByPersonFirstName { get; set; }
        public string SuppliedByPersonMiddleName { get; set; }
        public string SuppliedByPersonLastName { get; set; }
        public string SuppliedByCompanyName { get; set; }
        public DateTime? CvSubmittedDateTime { get; set; }
        public string CvSubmittedUserFirstName { get; set; }
        public string CvSubmittedUserLastName { get; set; }
        /// <summary>
        /// Two nullable day counts stored as given, and nothing in this class derives them from
        /// CvSubmittedDateTime.
        /// </summary>
        public int? ExpiryDays { get; set; }
        public int? CvSubmittedElapsedDays { get; set; }
        public int CompanyAttributeCount { get; set; }
        public string PaymentCurrency { get; set; }

        public int? JobStatusColour { get; set; }

        public int? PersonStatusListItemId { get; set; }
        public string PersonStatusName { get; set; }
        public int? PersonStatusColour { get; set; }

        public string SourceName1 { get; set; }
        public string SourceName2 { get; set; }
        /// <summary>
        /// The current-level fields and the previous-level pair are all nullable and read null by
        /// default.
        /// </summary>
        public int? CurrentPersonSubmissionLevelId { get; set; }
        public string CurrentPersonSubmissionLevelStatusName { get; set; }
        public Byte? CurrentPersonSubmissionLevelType { get; set; }
        public Byte? CurrentPersonSubmissionLevelSendStatus { get; set; }
        public Int32? PreviousSubmissionLevelId { get; set; }
        public Byte? PreviousLevelRecordType { get; set; }
        /// <summary>
        /// Non-nullable count and two flags that default to 0 and false.
        /// </summary>
        public int RecordCount { get; set; }
        public bool IsHighestLevelActive { get; set; }
        public bool IsHighestLevelDraft { get; set; }
        /// <summary>
        /// One string payload for submission levels, left unparsed here.
        /// </summary>
        public string SubmissionLevelsData { get; set; }
        public int? ReminderId { get; set; }
        public DateTime? ReminderDateTime { get; set; }
        public string ObtainedByUserFirstName { get; set; }
        public string ObtainedByUserLastName { get; set; }
        public Int32? PlacementId { get; set; }

        /// <summary>
        /// First image group, unprefixed. The CompanyImage* group below repeats the same six types
        /// for a second image.
        /// </summary>
        public DateTime? ImageDateTime { get; set; }
        public int? ImageDocumentFileId { get; set; }
        public int? ImageDocumentId { get; set; }
        public int? ImageRecordId { get; set; }
        public int? ImageTableId { get; set; }
        public int? ImagePermissionGroupId { get; set; }

        public Boolean IsAssociatedJobOpen { get; set; }

        public DateTime? CompanyImageDateTime { get; set; }
        public int? CompanyImageDocumentFileId { get; set; }
        public int? CompanyImageDocumentId { get; set; }
        public int? CompanyImageRecordId { get; set; }
        public int? CompanyImageTableId { get; set; }
        public int? CompanyImagePermissionGroupId { get; set; }
        public int? CompanyStatusColour { get; set; }


        /// <summary>
        /// IsLatestOffer and HighestOfferNumber are stored values and are not computed from the
        /// inherited OfferNumber.
        /// </summary>
        public bool IsLatestOffer { get; set; }

        public string Notes { get; set; }

        public int HighestOfferNumber { get; set; }

        public Byte? PlacementCalculatedStatus { get; set; }
        public string HighestLevelStatusName { get; set; }

        public int? CurrentEntityNumber { get; set; }

        public int? AccessUserGroupId { get; set; }

        #endregion
    }
}
