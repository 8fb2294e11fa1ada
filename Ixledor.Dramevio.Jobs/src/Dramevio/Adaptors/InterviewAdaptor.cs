/*
 * Maps interview records between three shapes: the wide select row, the Interview business object
 * and the narrow save DTO. CreateBusinessObject copies every column of a read, including joined
 * company, job, person, supplier and status display data. It builds two separate image permission
 * groups, one from the record's image columns and one from the Company-prefixed image columns. It
 * then fills the interviewer and submission-level lists from text data. The two save-side methods
 * copy the same twenty fields in opposite directions, so a field added to one must be added to the
 * other. Nullable numeric columns are only cast to their enum types when a value is present.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Lib.Placements;
using Ixledor.Dramevio.Interfaces.Common;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    /// <summary>
    /// Turns interview select rows into Interview objects and back. The select row carries joined
    /// names, colours, images and counts for display; the save DTO only carries the fields that are
    /// written back.
    /// </summary>
    public class InterviewAdaptor : CommonWorkspaceAdaptor<IInterview, IInterviewSelectDto, IInterviewDto>
    {
        /// <summary>
        /// Create a new instance of business object 
        /// for the passed in dto item populated with its values.
        /// </summary>
        public override IInterview CreateBusinessObject(IInterviewSelectDto item)
        {
            // A null PersonSubmissionId becomes 0. The nullable table id, payment interval and
            // level type fields keep null instead of being cast, because casting a null int to an
            // enum would throw.
            var interview = new Interview
                {
                    PersonSubmissionId = item.PersonSubmissionId ?? 0,
                    InterviewDateTime = item.InterviewDateTime,
                    Notes = item.Notes,
                    ArrangedUserId = item.ArrangedUserId,
                    ArrangedDateTime = item.ArrangedDateTime,
                    SmsSendDateTime = item.SmsSendDateTime,
                    Location = item.Location,
                    StatusListItemId = item.StatusListItemId,
                    ContactPreparation = item.ContactPreparation,
                    ApplicantPreparation = item.ApplicantPreparation,
                    TypeListItemId = item.TypeListItemId,

                    InterviewNumber = item.InterviewNumber,
                    InterviewerCount = item.InterviewerCount,
                    AddressId = item.AddressId,
                    Address = item.Address,
                    PostCode = item.PostCode,
                    AddressLinkId = item.AddressLinkId,

                    CompanyId = item.CompanyId,
                    CompanyName = item.CompanyName,
                    CompanyContactTitle = item.CompanyContactTitle,
                    CompanyContactFirstName = item.CompanyContactFirstName,
                    CompanyContactMiddleName = item.CompanyContactMiddleName,
                    CompanyContactLastName = item.CompanyContactLastName,
                    CompanyContactJobTitle = item.CompanyContactJobTitle,
                    JobId = item.JobId,
                    JobTitle = item.JobTitle,
                    JobReference = item.JobReference,

                    PersonId = item.PersonId,
                    PersonTitle = item.PersonTitle,
                    PersonFirstName = item.PersonFirstName,
                    PersonMiddleName = item.PersonMiddleName,
                    PersonLastName = item.PersonLastName,

                    AccessUserGroupId = item.AccessUserGroupId,

                    StatusName = item.StatusName,
                    StatusColour = item.StatusColour,
                    TypeName = item.TypeName,
                    TypeColour = item.TypeColour,

                    CvSubmittedDateTime = item.CvSubmittedDateTime,
                    CvSubmissionNotes = item.CvSubmissionNotes,


                    Payment = item.Payment,
                    PaymentInterval = item.PaymentInterval == null ? null : (ChargePaymentInterval)item.PaymentInterval,
                    OfferedDate = item.OfferedDate,
                    RejectedDate = item.RejectedDate,
                    BeforeReminderId = item.BeforeReminderId,
                    BeforeReminderDateTime = item.BeforeReminderDateTime,
                    AfterReminderId = item.AfterReminderId,
                    AfterReminderDateTime = item.AfterReminderDateTime,
                    WarningCount = item.WarningCount,
                    RestrictionCount = item.RestrictionCount,

                    ReminderOptionBefore = (ReminderOption)item.ReminderOptionBefore,
                    ReminderOptionAfter = (ReminderOption)item.ReminderOptionAfter,

                    ArrangedUserFirstName = item.ArrangedUserFirstName,
                    ArrangedUserLastName = item.ArrangedUserLastName,
                    CompanyContactDefaultEmail = item.CompanyContactDefaultEmail,
                    CompanyContactDefaultTelephone = item.CompanyContactDefaultTelephone,

                    DefaultTelephone = item.DefaultTelephone,
                    DefaultEmail = item.DefaultEmail,
                    InterviewTimeSlotId = item.InterviewTimeSlotId,

                    CompanyContactStatusListItemId = item.CompanyContactStatusListItemId,
                    CompanyContactStatusName = item.CompanyContactStatusName,
                    CompanyContactStatusColour = item.CompanyContactStatusColour,

                    JobStatusListItemId = item.JobStatusListItemId,
                    JobStatusName = item.JobStatusName,
                    JobStatusColour = item.JobStatusColour,

                    PersonStatusListItemId = item.PersonStatusListItemId,
                    PersonStatusName = item.PersonStatusName,
                    PersonStatusColour = item.PersonStatusColour,
                    IsActive = item.IsActive,

                    PersonSubmissionLevelId = item.PersonSubmissionLevelId,

                    SourceTableId = item.SourceTableId == null ? null : (DramevioTableId)item.SourceTableId,
                    SourceRecordId = item.SourceRecordId,
                    MediaChannelListItemId = item.MediaChannelListItemId,

                    SuppliedByRecordId = item.SuppliedByRecordId,
                    SuppliedByTableId = item.SuppliedByTableId == null ? null : (DramevioTableId)item.SuppliedByTableId,
                    SuppliedByPersonTitle = item.SuppliedByPersonTitle,
                    SuppliedByPersonFirstName = item.SuppliedByPersonFirstName,
                    SuppliedByPersonMiddleName = item.SuppliedByPersonMiddleName,
                    SuppliedByPersonLastName = item.SuppliedByPersonLastName,
                    SuppliedByCompanyName = item.SuppliedByCompanyName,

                    SourceName1 = item.SourceName1,
                    SourceName2 = item.SourceName2,

                    CurrentPersonSubmissionLevelId = item.CurrentPersonSubmissionLevelId,
                    CurrentPersonSubmissionLevelType = item.CurrentPersonSubmissionLevelType == null ? null : (PersonSubmissionLevelRecordType)item.CurrentPersonSubmissionLevelType,
                    CurrentPersonSubmissionLevelStatusName = item.CurrentPersonSubmissionLevelStatusName,
                    CurrentPersonSubmissionLevelSendStatus = item.CurrentPersonSubmissionLevelSendStatus == null ? null : (SubmissionPostingStatus)item.CurrentPersonSubmissionLevelSendStatus,

                    IsLatestInterview = item.IsLatestInterview,
                    RecordCount = item.RecordCount,
                    PreviousSubmissionLevelId = item.PreviousSubmissionLevelId,
                    PreviousLevelRecordType = item.PreviousLevelRecordType == null ? null : (PersonSubmissionLevelRecordType)item.PreviousLevelRecordType,
                    IsDraft = item.IsDraft,
                    IsHighestLevelActive = item.IsHighestLevelActive,
                    IsHighestLevelDraft = item.IsHighestLevelDraft,
                    PlacementId = item.PlacementId,
                    HasApplicantFeedback = item.HasApplicantFeedback,
                    HasContactFeedback = item.HasContactFeedback,
                    RecordImagePermissionGroup = new RecordImagePermissionGroup
                    {
                        RecordImage = new RecordImage
                        {
                            ImageDateTime =
                                item.ImageDateTime,
                            ImageDocumentFileId =
                                item.
                                    ImageDocumentFileId,
                            ImageDocumentId = item.ImageDocumentId,
                            ImageRecordId = item.ImageRecordId,
                            ImageTableId =
                                item.ImageTableId ==
                                    null
                                    ?
                                      null
                                    : (DramevioTableId)item.ImageTableId
                        },
                        ImagePermissionGroupId =
                            item.ImagePermissionGroupId
                    },
            
                    IsAssociatedJobOpen = item.IsAssociatedJobOpen,
                    CompanyRecordImagePermissionGroup =
                        new RecordImagePermissionGroup
                        {
                            RecordImage =
                                new RecordImage
                                {
                                    ImageDateTime =
                                        item.CompanyImageDateTime,
                                    ImageDocumentFileId =
                                        item
                                            .CompanyImageDocumentFileId,
                                    ImageDocumentId =
                                        item.CompanyImageDocumentId,
                                    ImageRecordId =
                                        item.CompanyImageRecordId,
                                    ImageTableId =
                                        item.CompanyImageTableId ==
                                            null
                                            ?
                                              null
                                            : (DramevioTableId)item.CompanyImageTableId
                                },
                            ImagePermissionGroupId =
                                item.CompanyImagePermissionGroupId
                        },
          
           
                    CompanyStatusColour =
                        item.CompanyStatusColour,
                    WorkType = (WorkType)item.WorkType.GetValueOrDefault(),
                    CurrentEntityNumber = item.CurrentEntityNumber,
                    HighestInterviewNumber = item.HighestInterviewNumber ,
     
                    HighestLevelStatusName = item.HighestLevelStatusName,
                    PlacementCalculatedStatus = item.PlacementCalculatedStatus == null ? PlacementCalculatedStatus.New : (PlacementCalculatedStatus)item.PlacementCalculatedStatus,
                    MaskedStatus = item.MaskedStatus,
                    TotalRows = item.TotalRows
                };
              // Runs even when InterviewerData is empty; what that gives back depends on
              // XmlDataHelper. Submission levels below are only parsed when their text is present,
              // and otherwise AssociatedSubmissionLevels keeps its default.
              interview.Interviewers = XmlDataHelper.MapXmlData<ICompanyContact>(item.InterviewerData);

            // string.IsNullOrEmpty treats null and a zero-length string the same, so both skip
            // parsing. A string of only spaces is not empty and is still passed to GetValueList.
            if (!string.IsNullOrEmpty(item.SubmissionLevelsData))
            {
                // The parsed list replaces any value the property already held. Its element type
                // is PersonSubmissionLevelRecordType, the same enum that
                // CurrentPersonSubmissionLevelType and PreviousLevelRecordType are cast to above.
                interview.AssociatedSubmissionLevels =
                    XmlDataHelper.GetValueList<PersonSubmissionLevelRecordType>(
                        item.SubmissionLevelsData);
            }
         
            // The reminder options are cast straight from the stored numbers, so a number with no
            // matching ReminderOption member is kept as it is and no error is raised. A null
            // WorkType becomes the enum value for 0, and a null PlacementCalculatedStatus becomes
            // New rather than null.
            return interview;
        }

        /// <summary>
        /// Implement method to create an instance of IBusinessObject populated with item values supplied.
        /// </summary>
        public override IInterview CreateBusinessObjectFromDto(IInterviewDto item)
        {
            // Builds only the fields the save DTO holds. The joined display fields, images and
            // counts are left at their defaults, so an object made here cannot stand in for one
            // read from a select row.
            return new Interview
                {
                    PersonSubmissionId = item.PersonSubmissionId ?? 0,
                    InterviewDateTime = item.InterviewDateTime,
                    Notes = item.Notes,
                    ArrangedUserId = item.ArrangedUserId,
                    ArrangedDateTime = item.ArrangedDateTime,
                    SmsSendDateTime = item.SmsSendDateTime,
                    Location = item.Location,
                    StatusListItemId = item.StatusListItemId,
                    ContactPreparation = item.ContactPreparation,
                    ApplicantPreparation = item.ApplicantPreparation,
                    TypeListItemId = item.TypeListItemId,
                    ReminderOptionBefore = (ReminderOption)item.ReminderOptionBefore,
                    ReminderOptionAfter = (ReminderOption)item.ReminderOptionAfter,
                    InterviewTimeSlotId = item.InterviewTimeSlotId,
                    PersonSubmissionLevelId = item.PersonSubmissionLevelId,
                    Address = item.Address,
                    PostCode = item.PostCode,
                    GeoLocationId = item.GeoLocationId,
                    IsDraft = item.IsDraft,
                    PersonId = item.PersonId
                };
        }


        /// <summary>
        /// Implement method to create an instance of IBusinessObject populated with item values supplied.
        /// </summary>
        public override IInterviewDto CreateDataTransferObject(IInterview item)
        {
            // Mirror of CreateBusinessObjectFromDto and must list the same fields, or a value
            // would be lost on a save and reload. Reminder options are cast to byte, so an enum
            // value above 255 would wrap.
            return new InterviewDto
                {
                    PersonSubmissionId = item.PersonSubmissionId,
                    InterviewDateTime = item.InterviewDateTime,
                    Notes = item.Notes,
                    ArrangedUserId = item.ArrangedUserId,
                    ArrangedDateTime = item.ArrangedDateTime,
                    SmsSendDateTime = item.SmsSendDateTime,
                    Location = item.Location,
                    StatusListItemId = item.StatusListItemId,
                    ContactPreparation = item.ContactPreparation,
                    ApplicantPreparation = item.ApplicantPreparation,
                    TypeListItemId = item.TypeListItemId,
                    ReminderOptionBefore = (byte)item.ReminderOptionBefore,
                    ReminderOptionAfter = (byte)item.ReminderOptionAfter,
                    InterviewTimeSlotId = item.InterviewTimeSlotId,
                    PersonSubmissionLevelId = item.PersonSubmissionLevelId,
                    Address = item.Address,
                    PostCode = item.PostCode,
                    GeoLocationId = item.GeoLocationId,
                    IsDraft = item.IsDraft,
                    PersonId = item.PersonId

                };
        }
    }
}
