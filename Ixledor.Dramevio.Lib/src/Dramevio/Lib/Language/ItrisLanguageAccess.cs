#region Using Directives
#endregion

namespace Ixledor.Dramevio.Lib.Language
{
    /// <summary>
    /// language constants
    /// </summary>
    public static partial class DramevioLang
    {
        #region Messages
        /// <summary>
        /// All message string constants are contained within the Message class
        /// </summary>
        public static partial class Message
        {
            /// <summary> Language string, Message, AboutToAssign</summary>
            public const string AboutToAssign = "Language.Message.AboutToAssign";

            /// <summary> Language string, Message, AboutToRemove</summary>
            public const string AboutToRemove = "Language.Message.AboutToRemove";

            /// <summary> Language string, Message, AddressDeleteAssignedRecord</summary>
            public const string AddressDeleteAssignedRecord = "Language.Message.AddressDeleteAssignedRecord";

            /// <summary> Language string, Message, AddressDeleteDefaultAssignedRecord</summary>
            public const string AddressDeleteDefaultAssignedRecord = "Language.Message.AddressDeleteDefaultAssignedRecord";

            /// <summary> Language string, Message, AddressDeleteDefaultRecord</summary>
            public const string AddressDeleteDefaultRecord = "Language.Message.AddressDeleteDefaultRecord";

            /// <summary> Language string, Message, AddressLastAssignedRecord</summary>
            public const string AddressLastAssignedRecord = "Language.Message.AddressLastAssignedRecord";

            /// <summary> Language string, Message, AddressUpdateChildRecord</summary>
            public const string AddressUpdateChildRecord = "Language.Message.AddressUpdateChildRecord";

            /// <summary> Language string, Message, AddSampleData</summary>
            public const string AddSampleData = "Language.Message.AddSampleData";

            /// <summary> Language string, Message, AdjustWindowsDisplaySettings</summary>
            public const string AdjustWindowsDisplaySettings = "Language.Message.AdjustWindowsDisplaySettings";

            /// <summary> Language string, Message, AgentNotRunning</summary>
            public const string AgentNotRunning = "Language.Message.AgentNotRunning";

            /// <summary> Language string, Message, AlreadyAssigned</summary>
            public const string AlreadyAssigned = "Language.Message.AlreadyAssigned";

            /// <summary> Language string, Message, ApplicantCvDocumentsOpened</summary>
            public const string ApplicantCvDocumentsOpened = "Language.Message.ApplicantCvDocumentsOpened";

            /// <summary> Language string, Message, AppointmentAttendeeRemoved</summary>
            public const string AppointmentAttendeeRemoved = "Language.Message.AppointmentAttendeeRemoved";

            /// <summary> Language string, Message, AppointmentCancelled</summary>
            public const string AppointmentCancelled = "Language.Message.AppointmentCancelled";

            /// <summary> Language string, Message, AppointmentConfirmDelete</summary>
            public const string AppointmentConfirmDelete = "Language.Message.AppointmentConfirmDelete";

            /// <summary> Language string, Message, AppointmentCreation</summary>
            public const string AppointmentCreation = "Language.Message.AppointmentCreation";

            /// <summary> Language string, Message, AppointmentDeleted</summary>
            public const string AppointmentDeleted = "Language.Message.AppointmentDeleted";

            /// <summary> Language string, Message, AppointmentLocationChanged</summary>
            public const string AppointmentLocationChanged = "Language.Message.AppointmentLocationChanged";

            /// <summary> Language string, Message, AppointmentReinstated</summary>
            public const string AppointmentReinstated = "Language.Message.AppointmentReinstated";

            /// <summary> Language string, Message, AppointmentRescheduled</summary>
            public const string AppointmentRescheduled = "Language.Message.AppointmentRescheduled";

            /// <summary> Language string, Message, AppointmentRSVP</summary>
            public const string AppointmentRSVP = "Language.Message.AppointmentRSVP";

            /// <summary> Language string, Message, AppointmentRSVPAccepted</summary>
            public const string AppointmentRSVPAccepted = "Language.Message.AppointmentRSVPAccepted";

            /// <summary> Language string, Message, AppointmentRSVPInvited</summary>
            public const string AppointmentRSVPInvited = "Language.Message.AppointmentRSVPInvited";

            /// <summary> Language string, Message, AppointmentRSVPMaybeAttending</summary>
            public const string AppointmentRSVPMaybeAttending = "Language.Message.AppointmentRSVPMaybeAttending";

            /// <summary> Language string, Message, AppointmentRSVPNotAttending</summary>
            public const string AppointmentRSVPNotAttending = "Language.Message.AppointmentRSVPNotAttending";

            /// <summary> Language string, Message, AppointmentTimes</summary>
            public const string AppointmentTimes = "Language.Message.AppointmentTimes";

            /// <summary> Language string, Message, AreYouSureDatabaseRepair</summary>
            public const string AreYouSureDatabaseRepair = "Language.Message.AreYouSureDatabaseRepair";

            /// <summary> Language string, Message, AreYouSureDelete</summary>
            public const string AreYouSureDelete = "Language.Message.AreYouSureDelete";

            /// <summary> Language string, Message, Attachment_failed_empty_file</summary>
            public const string Attachment_failed_empty_file = "Language.Message.Attachment_failed_empty_file";

            /// <summary> Language string, Message, BroadbeanModal</summary>
            public const string BroadbeanModal = "Language.Message.BroadbeanModal";

            /// <summary> Language string, Message, BusinessTypeCannotBeAssigned</summary>
            public const string BusinessTypeCannotBeAssigned = "Language.Message.BusinessTypeCannotBeAssigned";

            /// <summary> Language string, Message, BusinessTypesWillBeRemoved</summary>
            public const string BusinessTypesWillBeRemoved = "Language.Message.BusinessTypesWillBeRemoved";

            /// <summary> Language string, Message, ClearAccessGroup</summary>
            public const string ClearAccessGroup = "Language.Message.ClearAccessGroup";

            /// <summary> Language string, Message, ClearFocusedApplicants</summary>
            public const string ClearFocusedApplicants = "Language.Message.ClearFocusedApplicants";

            /// <summary> Language string, Message, ClearFocusedCompanies</summary>
            public const string ClearFocusedCompanies = "Language.Message.ClearFocusedCompanies";

            /// <summary> Language string, Message, ClearFocusedContacts</summary>
            public const string ClearFocusedContacts = "Language.Message.ClearFocusedContacts";

            /// <summary> Language string, Message, ClearFocusedJobs</summary>
            public const string ClearFocusedJobs = "Language.Message.ClearFocusedJobs";

            /// <summary> Language string, Message, ClearFocusedPlacements</summary>
            public const string ClearFocusedPlacements = "Language.Message.ClearFocusedPlacements";

            /// <summary> Language string, Message, ClearOpenAIConfiguration</summary>
            public const string ClearOpenAIConfiguration = "Language.Message.ClearOpenAIConfiguration";

            /// <summary> Language string, Message, ClearSmtpDetails</summary>
            public const string ClearSmtpDetails = "Language.Message.ClearSmtpDetails";

            /// <summary> Language string, Message, ConfigurationEmptyFields</summary>
            public const string ConfigurationEmptyFields = "Language.Message.ConfigurationEmptyFields";

            /// <summary> Language string, Message, ConfirmArchiveSelectedRecord</summary>
            public const string ConfirmArchiveSelectedRecord = "Language.Message.ConfirmArchiveSelectedRecord";

            /// <summary> Language string, Message, ConfirmArchiveThisRecord</summary>
            public const string ConfirmArchiveThisRecord = "Language.Message.ConfirmArchiveThisRecord";

            /// <summary> Language string, Message, ConfirmAreYoSure</summary>
            public const string ConfirmAreYoSure = "Language.Message.ConfirmAreYoSure";

            /// <summary> Language string, Message, Confirmation</summary>
            public const string Confirmation = "Language.Message.Confirmation";

            /// <summary> Language string, Message, Confirmation_Do_Now</summary>
            public const string Confirmation_Do_Now = "Language.Message.Confirmation_Do_Now";

            /// <summary> Language string, Message, ConfirmBulkListUpdate</summary>
            public const string ConfirmBulkListUpdate = "Language.Message.ConfirmBulkListUpdate";

            /// <summary> Language string, Message, ConfirmClearEmail</summary>
            public const string ConfirmClearEmail = "Language.Message.ConfirmClearEmail";

            /// <summary> Language string, Message, ConfirmClearFlags</summary>
            public const string ConfirmClearFlags = "Language.Message.ConfirmClearFlags";

            /// <summary> Language string, Message, ConfirmClearGroupFlags</summary>
            public const string ConfirmClearGroupFlags = "Language.Message.ConfirmClearGroupFlags";

            /// <summary> Language string, Message, ConfirmClearOutlookAddin</summary>
            public const string ConfirmClearOutlookAddin = "Language.Message.ConfirmClearOutlookAddin";

            /// <summary> Language string, Message, ConfirmClearTerms</summary>
            public const string ConfirmClearTerms = "Language.Message.ConfirmClearTerms";

            /// <summary> Language string, Message, ConfirmCloseSelectedRecord</summary>
            public const string ConfirmCloseSelectedRecord = "Language.Message.ConfirmCloseSelectedRecord";

            /// <summary> Language string, Message, ConfirmCopyOrLink</summary>
            public const string ConfirmCopyOrLink = "Language.Message.ConfirmCopyOrLink";

            /// <summary> Language string, Message, ConfirmDeleteAttachmentLink</summary>
            public const string ConfirmDeleteAttachmentLink = "Language.Message.ConfirmDeleteAttachmentLink";

            /// <summary> Language string, Message, ConfirmDeleteAttachmentWithLinks</summary>
            public const string ConfirmDeleteAttachmentWithLinks = "Language.Message.ConfirmDeleteAttachmentWithLinks";

            /// <summary> Language string, Message, ConfirmDeleteCommunityPost</summary>
            public const string ConfirmDeleteCommunityPost = "Language.Message.ConfirmDeleteCommunityPost";

            /// <summary> Language string, Message, ConfirmDeleteCv</summary>
            public const string ConfirmDeleteCv = "Language.Message.ConfirmDeleteCv";
            
            
			/// <summary> Language string, Message, ConfirmDeleteErrorLogs</summary>
            public const string ConfirmDeleteErrorLogs = "Language.Message.ConfirmDeleteErrorLogs";            

            /// <summary> Language string, Message, ConfirmDeleteSearch</summary>
            public const string ConfirmDeleteSearch = "Language.Message.ConfirmDeleteSearch";

            /// <summary> Language string, Message, ConfirmDeleteSelectedCategory</summary>
            public const string ConfirmDeleteSelectedCategory = "Language.Message.ConfirmDeleteSelectedCategory";

            /// <summary> Language string, Message, ConfirmDeleteSelectedRecord</summary>
            public const string ConfirmDeleteSelectedRecord = "Language.Message.ConfirmDeleteSelectedRecord";

            /// <summary> Language string, Message, ConfirmDiscardUnknownRecipients</summary>
            public const string ConfirmDiscardUnknownRecipients = "Language.Message.ConfirmDiscardUnknownRecipients";

            /// <summary> Language string, Message, ConfirmDismissAll</summary>
            public const string ConfirmDismissAll = "Language.Message.ConfirmDismissAll";

            /// <summary> Language string, Message, ConfirmIncludeInRecruitment</summary>
            public const string ConfirmIncludeInRecruitment = "Language.Message.ConfirmIncludeInRecruitment";

            /// <summary> Language string, Message, ConfirmLoadingEmailTemplate</summary>
            public const string ConfirmLoadingEmailTemplate = "Language.Message.ConfirmLoadingEmailTemplate";

            /// <summary> Language string, Message, ConfirmMoveMainContact</summary>
            public const string ConfirmMoveMainContact = "Language.Message.ConfirmMoveMainContact";

            /// <summary> Language string, Message, ConfirmRemoveFromRecordGroup</summary>
            public const string ConfirmRemoveFromRecordGroup = "Language.Message.ConfirmRemoveFromRecordGroup";

            /// <summary> Language string, Message, ConfirmRemoveLinkSelectedRecord</summary>
            public const string ConfirmRemoveLinkSelectedRecord = "Language.Message.ConfirmRemoveLinkSelectedRecord";

            /// <summary> Language string, Message, ConfirmRemoveRecordGroup</summary>
            public const string ConfirmRemoveRecordGroup = "Language.Message.ConfirmRemoveRecordGroup";

            /// <summary> Language string, Message, ConfirmRemoveRecordGroupRadar</summary>
            public const string ConfirmRemoveRecordGroupRadar = "Language.Message.ConfirmRemoveRecordGroupRadar";

            /// <summary> Language string, Message, ConfirmResetSearch</summary>
            public const string ConfirmResetSearch = "Language.Message.ConfirmResetSearch";

            /// <summary> Language string, Message, ConfirmRestoreSelectedRecord</summary>
            public const string ConfirmRestoreSelectedRecord = "Language.Message.ConfirmRestoreSelectedRecord";

            /// <summary> Language string, Message, ConfirmSetMaster</summary>
            public const string ConfirmSetMaster = "Language.Message.ConfirmSetMaster";

            /// <summary> Language string, Message, CurrentDramevioVersionNotRepairedNoFiles</summary>
            public const string CurrentDramevioVersionNotRepairedNoFiles = "Language.Message.CurrentDramevioVersionNotRepairedNoFiles";

            /// <summary> Language string, Message, CurrentDramevioVersionRepaired</summary>
            public const string CurrentDramevioVersionRepaired = "Language.Message.CurrentDramevioVersionRepaired";

            /// <summary> Language string, Message, CvDocAlreadyAttachedAsType</summary>
            public const string CvDocAlreadyAttachedAsType = "Language.Message.CvDocAlreadyAttachedAsType";

            /// <summary> Language string, Message, CvDocumentOpen</summary>
            public const string CvDocumentOpen = "Language.Message.CvDocumentOpen";

            /// <summary> Language string, Message, DatabasePackageDeploymentFailure</summary>
            public const string DatabasePackageDeploymentFailure = "Language.Message.DatabasePackageDeploymentFailure";

            /// <summary> Language string, Message, DatabasePackageDeploymentSuccess</summary>
            public const string DatabasePackageDeploymentSuccess = "Language.Message.DatabasePackageDeploymentSuccess";

            /// <summary> Language string, Message, DataExport_Exists</summary>
            public const string DataExport_Exists = "Language.Message.DataExport_Exists";

            /// <summary> Language string, Message, DataExport_FileInUse</summary>
            public const string DataExport_FileInUse = "Language.Message.DataExport_FileInUse";

            /// <summary> Language string, Message, DataExport_Filename</summary>
            public const string DataExport_Filename = "Language.Message.DataExport_Filename";

            /// <summary> Language string, Message, DataExport_InvalidDirectory</summary>
            public const string DataExport_InvalidDirectory = "Language.Message.DataExport_InvalidDirectory";

            /// <summary> Language string, Message, DataExported</summary>
            public const string DataExported = "Language.Message.DataExported";

            /// <summary> Language string, Message, DateAfterEndDate</summary>
            public const string DateAfterEndDate = "Language.Message.DateAfterEndDate";

            /// <summary> Language string, Message, DateAfterToday</summary>
            public const string DateAfterToday = "Language.Message.DateAfterToday";

            /// <summary> Language string, Message, DateBeforeStartDate</summary>
            public const string DateBeforeStartDate = "Language.Message.DateBeforeStartDate";

            /// <summary> Language string, Message, DateRangeStartBeforeEnd</summary>
            public const string DateRangeStartBeforeEnd = "Language.Message.DateRangeStartBeforeEnd";

            /// <summary> Language string, Message, DaxtraCvTextEmpty</summary>
            public const string DaxtraCvTextEmpty = "Language.Message.DaxtraCvTextEmpty";

            /// <summary> Language string, Message, DaxtraCvTextFailed</summary>
            public const string DaxtraCvTextFailed = "Language.Message.DaxtraCvTextFailed";

            /// <summary> Language string, Message, DefaultDateRangeValueLess</summary>
            public const string DefaultDateRangeValueLess = "Language.Message.DefaultDateRangeValueLess";

            /// <summary> Language string, Message, DefaultDateRangeValueMore</summary>
            public const string DefaultDateRangeValueMore = "Language.Message.DefaultDateRangeValueMore";

            /// <summary> Language string, Message, DefaultDateRangeValueOutOfRange</summary>
            public const string DefaultDateRangeValueOutOfRange = "Language.Message.DefaultDateRangeValueOutOfRange";

            /// <summary> Language string, Message, DefaultDateValueEarlier</summary>
            public const string DefaultDateValueEarlier = "Language.Message.DefaultDateValueEarlier";

            /// <summary> Language string, Message, DefaultDateValueLater</summary>
            public const string DefaultDateValueLater = "Language.Message.DefaultDateValueLater";

            /// <summary> Language string, Message, DefaultDateValueOutOfRange</summary>
            public const string DefaultDateValueOutOfRange = "Language.Message.DefaultDateValueOutOfRange";

            /// <summary> Language string, Message, DefaultInputValidationText</summary>
            public const string DefaultInputValidationText = "Language.Message.DefaultInputValidationText";

            /// <summary> Language string, Message, DefaultIntegerValueOutOfRange</summary>
            public const string DefaultIntegerValueOutOfRange = "Language.Message.DefaultIntegerValueOutOfRange";

            /// <summary> Language string, Message, DefaultIntegerValueTooHigh</summary>
            public const string DefaultIntegerValueTooHigh = "Language.Message.DefaultIntegerValueTooHigh";

            /// <summary> Language string, Message, DefaultIntegerValueTooLow</summary>
            public const string DefaultIntegerValueTooLow = "Language.Message.DefaultIntegerValueTooLow";

            /// <summary> Language string, Message, DefaultStringValueOutOfRange</summary>
            public const string DefaultStringValueOutOfRange = "Language.Message.DefaultStringValueOutOfRange";

            /// <summary> Language string, Message, DefaultStringValueTooLong</summary>
            public const string DefaultStringValueTooLong = "Language.Message.DefaultStringValueTooLong";

            /// <summary> Language string, Message, DefaultStringValueTooShort</summary>
            public const string DefaultStringValueTooShort = "Language.Message.DefaultStringValueTooShort";

            /// <summary> Language string, Message, DefaultValueNotInRange</summary>
            public const string DefaultValueNotInRange = "Language.Message.DefaultValueNotInRange";

            /// <summary> Language string, Message, DefaultValueNotValid</summary>
            public const string DefaultValueNotValid = "Language.Message.DefaultValueNotValid";

            /// <summary> Language string, Message, DefaultValueNotValidLength</summary>
            public const string DefaultValueNotValidLength = "Language.Message.DefaultValueNotValidLength";

            /// <summary> Language string, Message, DeleteMainRecordChildRecords</summary>
            public const string DeleteMainRecordChildRecords = "Language.Message.DeleteMainRecordChildRecords";

            /// <summary> Language string, Message, DeleteMainRecordChildRecordsApplicantJob</summary>
            public const string DeleteMainRecordChildRecordsApplicantJob = "Language.Message.DeleteMainRecordChildRecordsApplicantJob";

            /// <summary> Language string, Message, DeleteMainRecordChildRecordsCompany</summary>
            public const string DeleteMainRecordChildRecordsCompany = "Language.Message.DeleteMainRecordChildRecordsCompany";

            /// <summary> Language string, Message, DeleteMainRecordChildRecordsContact</summary>
            public const string DeleteMainRecordChildRecordsContact = "Language.Message.DeleteMainRecordChildRecordsContact";

            /// <summary> Language string, Message, DeleteMainRecordConfirmation</summary>
            public const string DeleteMainRecordConfirmation = "Language.Message.DeleteMainRecordConfirmation";

            /// <summary> Language string, Message, DeleteSubmissionLevel</summary>
            public const string DeleteSubmissionLevel = "Language.Message.DeleteSubmissionLevel";

            /// <summary> Language string, Message, DidYouKnowHighScalingWarning</summary>
            public const string DidYouKnowHighScalingWarning = "Language.Message.DidYouKnowHighScalingWarning";

            /// <summary> Language string, Message, DiscardNewRecord</summary>
            public const string DiscardNewRecord = "Language.Message.DiscardNewRecord";

            /// <summary> Language string, Message, DocumentImageCategoryRequired</summary>
            public const string DocumentImageCategoryRequired = "Language.Message.DocumentImageCategoryRequired";

            /// <summary> Language string, Message, DocumentLinkDeletingCurrent</summary>
            public const string DocumentLinkDeletingCurrent = "Language.Message.DocumentLinkDeletingCurrent";

            /// <summary> Language string, Message, DocumentLinkDeletingPrimary</summary>
            public const string DocumentLinkDeletingPrimary = "Language.Message.DocumentLinkDeletingPrimary";

            /// <summary> Language string, Message, DocumentLinkExists</summary>
            public const string DocumentLinkExists = "Language.Message.DocumentLinkExists";

            /// <summary> Language string, Message, DocumentLinkLastOne</summary>
            public const string DocumentLinkLastOne = "Language.Message.DocumentLinkLastOne";

            /// <summary> Language string, Message, Duplicate</summary>
            public const string Duplicate = "Language.Message.Duplicate";

            /// <summary> Language string, Message, DuplicateRecordLimit</summary>
            public const string DuplicateRecordLimit = "Language.Message.DuplicateRecordLimit";

            /// <summary> Language string, Message, Elevated_Account_Reset</summary>
            public const string Elevated_Account_Reset = "Language.Message.Elevated_Account_Reset";

            /// <summary> Language string, Message, Email_Notifications_Missing_Smtp</summary>
            public const string Email_Notifications_Missing_Smtp = "Language.Message.Email_Notifications_Missing_Smtp";

            /// <summary> Language string, Message, EmptyEmailFolder</summary>
            public const string EmptyEmailFolder = "Language.Message.EmptyEmailFolder";

            /// <summary> Language string, Message, EntryCurrentlyBeingProcessed</summary>
            public const string EntryCurrentlyBeingProcessed = "Language.Message.EntryCurrentlyBeingProcessed";

            /// <summary> Language string, Message, EntryCurrentlyDismissed</summary>
            public const string EntryCurrentlyDismissed = "Language.Message.EntryCurrentlyDismissed";

            /// <summary> Language string, Message, ErrorOccurredOperation</summary>
            public const string ErrorOccurredOperation = "Language.Message.ErrorOccurredOperation";

            /// <summary> Language string, Message, ErrorWithMessage</summary>
            public const string ErrorWithMessage = "Language.Message.ErrorWithMessage";

            /// <summary> Language string, Message, Expense_CannotDeleteLocked</summary>
            public const string Expense_CannotDeleteLocked = "Language.Message.Expense_CannotDeleteLocked";

            /// <summary> Language string, Message, Expense_CannotEditLocked</summary>
            public const string Expense_CannotEditLocked = "Language.Message.Expense_CannotEditLocked";

            /// <summary> Language string, Message, Expense_CannotLockUnapproved</summary>
            public const string Expense_CannotLockUnapproved = "Language.Message.Expense_CannotLockUnapproved";

            /// <summary> Language string, Message, Export_Duration_Days</summary>
            public const string Export_Duration_Days = "Language.Message.Export_Duration_Days";

            /// <summary> Language string, Message, Export_Duration_Days_Hours</summary>
            public const string Export_Duration_Days_Hours = "Language.Message.Export_Duration_Days_Hours";

            /// <summary> Language string, Message, Export_Duration_Hours</summary>
            public const string Export_Duration_Hours = "Language.Message.Export_Duration_Hours";

            /// <summary> Language string, Message, Export_Duration_Hours_Minutes</summary>
            public const string Export_Duration_Hours_Minutes = "Language.Message.Export_Duration_Hours_Minutes";

            /// <summary> Language string, Message, Export_Duration_Minutes</summary>
            public const string Export_Duration_Minutes = "Language.Message.Export_Duration_Minutes";

            /// <summary> Language string, Message, Export_Duration_Minutes_Seconds</summary>
            public const string Export_Duration_Minutes_Seconds = "Language.Message.Export_Duration_Minutes_Seconds";

            /// <summary> Language string, Message, Export_Duration_Seconds</summary>
            public const string Export_Duration_Seconds = "Language.Message.Export_Duration_Seconds";

            /// <summary> Language string, Message, Extract_JobDescription</summary>
            public const string Extract_JobDescription = "Language.Message.Extract_JobDescription";

            /// <summary> Language string, Message, FeedbackSubmissionFailure</summary>
            public const string FeedbackSubmissionFailure = "Language.Message.FeedbackSubmissionFailure";

            /// <summary> Language string, Message, FeedbackSubmissionUnavailable</summary>
            public const string FeedbackSubmissionUnavailable = "Language.Message.FeedbackSubmissionUnavailable";

            /// <summary> Language string, Message, FileLockedTryAgain</summary>
            public const string FileLockedTryAgain = "Language.Message.FileLockedTryAgain";

            /// <summary> Language string, Message, FileOpenExportAborted</summary>
            public const string FileOpenExportAborted = "Language.Message.FileOpenExportAborted";

            /// <summary> Language string, Message, FilesExistOverwriteYN</summary>
            public const string FilesExistOverwriteYN = "Language.Message.FilesExistOverwriteYN";

            /// <summary> Language string, Message, FollowingDocumentsNeedToBeClosed</summary>
            public const string FollowingDocumentsNeedToBeClosed = "Language.Message.FollowingDocumentsNeedToBeClosed";

            /// <summary> Language string, Message, FullyHostedCantUpdate</summary>
            public const string FullyHostedCantUpdate = "Language.Message.FullyHostedCantUpdate";

            /// <summary> Language string, Message, GeoLocationSkipDownload</summary>
            public const string GeoLocationSkipDownload = "Language.Message.GeoLocationSkipDownload";

            /// <summary> Language string, Message, HasStartedProcessing</summary>
            public const string HasStartedProcessing = "Language.Message.HasStartedProcessing";

            /// <summary> Language string, Message, InheritedFrom</summary>
            public const string InheritedFrom = "Language.Message.InheritedFrom";

            /// <summary> Language string, Message, InputFieldsRequired</summary>
            public const string InputFieldsRequired = "Language.Message.InputFieldsRequired";

            /// <summary> Language string, Message, InvalidAccessGroupSettings</summary>
            public const string InvalidAccessGroupSettings = "Language.Message.InvalidAccessGroupSettings";

            /// <summary> Language string, Message, InvalidImageFileType</summary>
            public const string InvalidImageFileType = "Language.Message.InvalidImageFileType";

            /// <summary> Language string, Message, IsRequiredFromDatabase</summary>
            public const string IsRequiredFromDatabase = "Language.Message.IsRequiredFromDatabase";

            /// <summary> Language string, Message, IxledorApiUnavailable</summary>
            public const string IxledorApiUnavailable_Fmt = "Language.Message.IxledorApiUnavailable_Fmt";

            /// <summary> Language string, Message, JobDuplicationInfo</summary>
            public const string JobDuplicationInfo = "Language.Message.JobDuplicationInfo";

            /// <summary> Language string, Message, JobPostingBroadbeanDelete</summary>
            public const string JobPostingBroadbeanDelete = "Language.Message.JobPostingBroadbeanDelete";

            /// <summary> Language string, Message, JobPostingBroadbeanError</summary>
            public const string JobPostingBroadbeanError = "Language.Message.JobPostingBroadbeanError";

            /// <summary> Language string, Message, JobPostingBroadbeanNoAccount</summary>
            public const string JobPostingBroadbeanNoAccount = "Language.Message.JobPostingBroadbeanNoAccount";

            /// <summary> Language string, Message, JobPostingBroadbeanNotConfigured</summary>
            public const string JobPostingBroadbeanNotConfigured = "Language.Message.JobPostingBroadbeanNotConfigured";

            /// <summary> Language string, Message, JobPostingBroadbeanUnauthorisedError</summary>
            public const string JobPostingBroadbeanUnauthorisedError = "Language.Message.JobPostingBroadbeanUnauthorisedError";

            /// <summary> Language string, Message, JobPostingLogicMelonDelete</summary>
            public const string JobPostingLogicMelonDelete = "Language.Message.JobPostingLogicMelonDelete";

            /// <summary> Language string, Message, JobPostingLogicMelonError</summary>
            public const string JobPostingLogicMelonError = "Language.Message.JobPostingLogicMelonError";

            /// <summary> Language string, Message, JobPostingLogicMelonNoAccount</summary>
            public const string JobPostingLogicMelonNoAccount = "Language.Message.JobPostingLogicMelonNoAccount";

            /// <summary> Language string, Message, JobPostingLogicMelonNotConfigured</summary>
            public const string JobPostingLogicMelonNotConfigured = "Language.Message.JobPostingLogicMelonNotConfigured";

            /// <summary> Language string, Message, JobPostingLogicMelonUnauthorisedError</summary>
            public const string JobPostingLogicMelonUnauthorisedError = "Language.Message.JobPostingLogicMelonUnauthorisedError";

            /// <summary> Language string, Message, JobPromotionFailureInterview</summary>
            public const string JobPromotionFailureInterview = "Language.Message.JobPromotionFailureInterview";

            /// <summary> Language string, Message, JobPromotionFailureJobOffer</summary>
            public const string JobPromotionFailureJobOffer = "Language.Message.JobPromotionFailureJobOffer";

            /// <summary> Language string, Message, JobPromotionFailurePlace</summary>
            public const string JobPromotionFailurePlace = "Language.Message.JobPromotionFailurePlace";

            /// <summary> Language string, Message, JobPromotionFailurePrePlacement</summary>
            public const string JobPromotionFailurePrePlacement = "Language.Message.JobPromotionFailurePrePlacement";

            /// <summary> Language string, Message, JobPromotionFailureShortlist</summary>
            public const string JobPromotionFailureShortlist = "Language.Message.JobPromotionFailureShortlist";

            /// <summary> Language string, Message, JobPromotionFailureSubmission</summary>
            public const string JobPromotionFailureSubmission = "Language.Message.JobPromotionFailureSubmission";

            /// <summary> Language string, Message, JobStatusUpdateClose</summary>
            public const string JobStatusUpdateClose = "Language.Message.JobStatusUpdateClose";

            /// <summary> Language string, Message, JobStatusUpdateReopen</summary>
            public const string JobStatusUpdateReopen = "Language.Message.JobStatusUpdateReopen";

            /// <summary> Language string, Message, LicenseMissingOrCorrupt</summary>
            public const string LicenseMissingOrCorrupt = "Language.Message.LicenseMissingOrCorrupt";

            /// <summary> Language string, Message, LinkNoApplicantExists</summary>
            public const string LinkNoApplicantExists = "Language.Message.LinkNoApplicantExists";

            /// <summary> Language string, Message, LinkNoContactContactExists</summary>
            public const string LinkNoContactContactExists = "Language.Message.LinkNoContactContactExists";

            /// <summary> Language string, Message, LinkNoContactExists</summary>
            public const string LinkNoContactExists = "Language.Message.LinkNoContactExists";

            /// <summary> Language string, Message, ListItemArchiveDefault</summary>
            public const string ListItemArchiveDefault = "Language.Message.ListItemArchiveDefault";

            /// <summary> Language string, Message, ListItemUnsetDefault</summary>
            public const string ListItemUnsetDefault = "Language.Message.ListItemUnsetDefault";

            /// <summary> Language string, Message, LockDatabaseInfo</summary>
            public const string LockDatabaseInfo = "Language.Message.LockDatabaseInfo";

            /// <summary> Language string, Message, LogicMelonModal</summary>
            public const string LogicMelonModal = "Language.Message.LogicMelonModal";

            /// <summary> Language string, Message, MaximumValueNotValid</summary>
            public const string MaximumValueNotValid = "Language.Message.MaximumValueNotValid";

            /// <summary> Language string, Message, MinimumTextLength</summary>
            public const string MinimumTextLength = "Language.Message.MinimumTextLength";

            /// <summary> Language string, Message, MinimumValueNotValid</summary>
            public const string MinimumValueNotValid = "Language.Message.MinimumValueNotValid";

            /// <summary> Language string, Message, NewRecord_DuplicateCheckRequired</summary>
            public const string NewRecord_DuplicateCheckRequired = "Language.Message.NewRecord_DuplicateCheckRequired";

            /// <summary> Language string, Message, NewRecord_RemoveInvalidApplicants</summary>
            public const string NewRecord_RemoveInvalidApplicants = "Language.Message.NewRecord_RemoveInvalidApplicants";

            /// <summary> Language string, Message, NewRecord_SaveError</summary>
            public const string NewRecord_SaveError = "Language.Message.NewRecord_SaveError";

            /// <summary> Language string, Message, NoCVFilesAvailable</summary>
            public const string NoCVFilesAvailable = "Language.Message.NoCVFilesAvailable";

            /// <summary> Language string, Message, NoGeoLocationLinks</summary>
            public const string NoGeoLocationLinks = "Language.Message.NoGeoLocationLinks";

            /// <summary> Language string, Message, NoRecipientsFound</summary>
            public const string NoRecipientsFound = "Language.Message.NoRecipientsFound";

            /// <summary> Language string, Message, NoRecordsMatched</summary>
            public const string NoRecordsMatched = "Language.Message.NoRecordsMatched";

            /// <summary> Language string, Message, NoRecordSource</summary>
            public const string NoRecordSource = "Language.Message.NoRecordSource";

            /// <summary> Language string, Message, NoReminderSet</summary>
            public const string NoReminderSet = "Language.Message.NoReminderSet";

            /// <summary> Language string, Message, NoTemplatesAvailable</summary>
            public const string NoTemplatesAvailable = "Language.Message.NoTemplatesAvailable";

            /// <summary> Language string, Message, NoTermsAssigned</summary>
            public const string NoTermsAssigned = "Language.Message.NoTermsAssigned";

            /// <summary> Language string, Message, NotFoundOrAccessGroupConfiguration</summary>
            public const string NotFoundOrAccessGroupConfiguration = "Language.Message.NotFoundOrAccessGroupConfiguration";

            /// <summary> Language string, Message, Notification_Init</summary>
            public const string Notification_Init = "Language.Message.Notification_Init";

            /// <summary> Language string, Message, OutlookAddInConfigurationWarning</summary>
            public const string OutlookAddInConfigurationWarning = "Language.Message.OutlookAddInConfigurationWarning";

            /// <summary> Language string, Message, OutlookAddinDisabled</summary>
            public const string OutlookAddinDisabled = "Language.Message.OutlookAddinDisabled";

            /// <summary> Language string, Message, OutlookAddInSetupFailedWarning</summary>
            public const string OutlookAddInSetupFailedWarning = "Language.Message.OutlookAddInSetupFailedWarning";

            /// <summary> Language string, Message, OutlookAddInUpdate</summary>
            public const string OutlookAddInUpdate = "Language.Message.OutlookAddInUpdate";

            /// <summary> Language string, Message, OutlookBusyOrLoading</summary>
            public const string OutlookBusyOrLoading = "Language.Message.OutlookBusyOrLoading";

            /// <summary> Language string, Message, OutlookClose</summary>
            public const string OutlookClose = "Language.Message.OutlookClose";

            /// <summary> Language string, Message, OutlookClosed</summary>
            public const string OutlookClosed = "Language.Message.OutlookClosed";

            /// <summary> Language string, Message, OutlookConfigurationRequired</summary>
            public const string OutlookConfigurationRequired = "Language.Message.OutlookConfigurationRequired";

            /// <summary> Language string, Message, OutlookMailProfileError</summary>
            public const string OutlookMailProfileError = "Language.Message.OutlookMailProfileError";

            /// <summary> Language string, Message, OutlookModalDialog</summary>
            public const string OutlookModalDialog = "Language.Message.OutlookModalDialog";

            /// <summary> Language string, Message, OutlookModalDialogRetry</summary>
            public const string OutlookModalDialogRetry = "Language.Message.OutlookModalDialogRetry";

            /// <summary> Language string, Message, OutlookRestart</summary>
            public const string OutlookRestart = "Language.Message.OutlookRestart";

            /// <summary> Language string, Message, OutlookSecurityContextError</summary>
            public const string OutlookSecurityContextError = "Language.Message.OutlookSecurityContextError";

            /// <summary> Language string, Message, PasswordChangeConfirmation</summary>
            public const string PasswordChangeConfirmation_Fmt = "Language.Message.PasswordChangeConfirmation_Fmt";

            /// <summary> Language string, Message, PlacementHistory_ConfirmUnlinkCompany</summary>
            public const string PlacementHistory_ConfirmUnlinkCompany = "Language.Message.PlacementHistory_ConfirmUnlinkCompany";

            /// <summary> Language string, Message, Please_Specify_New_Password</summary>
            public const string Please_Specify_New_Password = "Language.Message.Please_Specify_New_Password";

            /// <summary> Language string, Message, PleaseCloseDocuments</summary>
            public const string PleaseCloseDocuments = "Language.Message.PleaseCloseDocuments";

            /// <summary> Language string, Message, RecordGroupAssignment</summary>
            public const string RecordGroupAssignment = "Language.Message.RecordGroupAssignment";

            /// <summary> Language string, Message, RecordGroupAssignmentWarning</summary>
            public const string RecordGroupAssignmentWarning = "Language.Message.RecordGroupAssignmentWarning";

            /// <summary> Language string, Message, RecordGroupSplitText</summary>
            public const string RecordGroupSplitText = "Language.Message.RecordGroupSplitText";

            /// <summary> Language string, Message, RecordLinkExists</summary>
            public const string RecordLinkExists = "Language.Message.RecordLinkExists";

            /// <summary> Language string, Message, RecordPersonMatchesSourcePerson</summary>
            public const string RecordPersonMatchesSourcePerson = "Language.Message.RecordPersonMatchesSourcePerson";

            /// <summary> Language string, Message, RefundExceeded</summary>
            public const string RefundExceeded = "Language.Message.RefundExceeded";

            /// <summary> Language string, Message, RestoreContactOnArchivedCompany</summary>
            public const string RestoreContactOnArchivedCompany = "Language.Message.RestoreContactOnArchivedCompany";

            /// <summary> Language string, Message, RestoreRecordConfirmation</summary>
            public const string RestoreRecordConfirmation = "Language.Message.RestoreRecordConfirmation";

            /// <summary> Language string, Message, SampleContinue</summary>
            public const string SampleContinue = "Language.Message.SampleContinue";

            /// <summary> Language string, Message, SampleCustomFields</summary>
            public const string SampleCustomFields = "Language.Message.SampleCustomFields";

            /// <summary> Language string, Message, SampleNotes</summary>
            public const string SampleNotes = "Language.Message.SampleNotes";

            /// <summary> Language string, Message, SampleTemplates</summary>
            public const string SampleTemplates = "Language.Message.SampleTemplates";

            /// <summary> Language string, Message, SessionUnexpectedlyTerminated</summary>
            public const string SessionUnexpectedlyTerminated = "Language.Message.SessionUnexpectedlyTerminated";

            /// <summary> Language string, Message, SharedGroupWithYou</summary>
            public const string SharedGroupWithYou = "Language.Message.SharedGroupWithYou";

            /// <summary> Language string, Message, SharedWithAllUsers</summary>
            public const string SharedWithAllUsers = "Language.Message.SharedWithAllUsers";

            /// <summary> Language string, Message, ShiftRateClash</summary>
            public const string ShiftRateClash = "Language.Message.ShiftRateClash";

            /// <summary> Language string, Message, ShiftRateDayNotSet</summary>
            public const string ShiftRateDayNotSet = "Language.Message.ShiftRateDayNotSet";

            /// <summary> Language string, Message, SpecialWordApply</summary>
            public const string SpecialWordApply = "Language.Message.SpecialWordApply";

            /// <summary> Language string, Message, SpecialWordApplyAll</summary>
            public const string SpecialWordApplyAll = "Language.Message.SpecialWordApplyAll";

            /// <summary> Language string, Message, SpecialWordsLimitReached</summary>
            public const string SpecialWordsLimitReached = "Language.Message.SpecialWordsLimitReached";

            /// <summary> Language string, Message, SplitCannotExceed</summary>
            public const string SplitCannotExceed = "Language.Message.SplitCannotExceed";

            /// <summary> Language string, Message, SplitFeeCreated</summary>
            public const string SplitFeeCreated = "Language.Message.SplitFeeCreated";

            /// <summary> Language string, Message, SplitFeeDelete</summary>
            public const string SplitFeeDelete = "Language.Message.SplitFeeDelete";

            /// <summary> Language string, Message, SplitFeeModified</summary>
            public const string SplitFeeModified = "Language.Message.SplitFeeModified";

            /// <summary> Language string, Message, SplitFeeYourCreated</summary>
            public const string SplitFeeYourCreated = "Language.Message.SplitFeeYourCreated";

            /// <summary> Language string, Message, SplitFeeYourDelete</summary>
            public const string SplitFeeYourDelete = "Language.Message.SplitFeeYourDelete";

            /// <summary> Language string, Message, SplitFeeYourModified</summary>
            public const string SplitFeeYourModified = "Language.Message.SplitFeeYourModified";

            /// <summary> Language string, Message, TextExtractionFailed</summary>
            public const string TextExtractionFailed = "Language.Message.TextExtractionFailed";

            /// <summary> Language string, Message, The_following_data_does_not_match_dramevio_data</summary>
            public const string The_following_data_does_not_match_dramevio_data = "Language.Message.The_following_data_does_not_match_dramevio_data";

            /// <summary> Language string, Message, Timesheets_CannotLockUnapproved</summary>
            public const string Timesheets_CannotLockUnapproved = "Language.Message.Timesheets_CannotLockUnapproved";

            /// <summary> Language string, Message, To</summary>
            public const string To = "Language.Message.To";

            /// <summary> Language string, Message, Update_HostingTypeFullyHosted</summary>
            public const string Update_HostingTypeFullyHosted = "Language.Message.Update_HostingTypeFullyHosted";

            /// <summary> Language string, Message, Update_HostingTypeFullyHosted_Fmt</summary>
            public const string Update_HostingTypeFullyHosted_Fmt = "Language.Message.Update_HostingTypeFullyHosted_Fmt";

            /// <summary> Language string, Message, UpdateDownloadComplete</summary>
            public const string UpdateDownloadComplete = "Language.Message.UpdateDownloadComplete";

            /// <summary> Language string, Message, UpdateDownloadComplete_License</summary>
            public const string UpdateDownloadComplete_License = "Language.Message.UpdateDownloadComplete_License";

            /// <summary> Language string, Message, UpdateDownloadCompletedIn</summary>
            public const string UpdateDownloadCompletedIn_Fmt = "Language.Message.UpdateDownloadCompletedIn_Fmt";

            /// <summary> Language string, Message, UserManagement_ArchiveUser</summary>
            public const string UserManagement_ArchiveUser = "Language.Message.UserManagement_ArchiveUser";

            /// <summary> Language string, Message, ValidationFailures</summary>
            public const string ValidationFailures = "Language.Message.ValidationFailures";

            /// <summary> Language string, Message, VersionMismatch</summary>
            public const string VersionMismatch = "Language.Message.VersionMismatch";

            /// <summary> Language string, Message, Web_Prompt</summary>
            public const string Web_Prompt = "Language.Message.Web_Prompt";

            /// <summary> Language string, Message, YouHaveBeenAssigned</summary>
            public const string YouHaveBeenAssigned = "Language.Message.YouHaveBeenAssigned";

            /// <summary> Language string, Message, Your_Password_Minimum_Length</summary>
            public const string Your_Password_Minimum_Length = "Language.Message.Your_Password_Minimum_Length";

            /// <summary> Language string, Message, Your_Passwords_Must_Match</summary>
            public const string Your_Passwords_Must_Match = "Language.Message.Your_Passwords_Must_Match";

            /// <summary> Language string, Message, YourAccessGroupConfiguration</summary>
            public const string YourAccessGroupConfiguration = "Language.Message.YourAccessGroupConfiguration";

            /// <summary>
            /// All message string constants for the ApplicantNew message type are contained within the ApplicantNew class
            /// </summary>
            public static class ApplicantNew
            {

                /// <summary> Language string, Message, ApplicantNew, NoDuplicateEmail</summary>
                public const string NoDuplicateEmail = "Language.Message.ApplicantNew.NoDuplicateEmail";

            }

            /// <summary>
            /// All message string constants for the Appointment message type are contained within the Appointment class
            /// </summary>
            public static class Appointment
            {

                /// <summary> Language string, Message, Appointment, Reminder</summary>
                public const string Reminder = "Language.Message.Appointment.Reminder";
                
                /// <summary> Language string, Message, Appointment, ReminderAllDay</summary>
                public const string ReminderAllDay = "Language.Message.Appointment.ReminderAllDay";
                
                /// <summary> Language string, Message, Appointment, StatusChanged</summary>
                public const string StatusChanged = "Language.Message.Appointment.StatusChanged";

            }
			
			/// <summary>
            /// All message string constants for the BookingRate message type are contained within the BookingRate class
            /// </summary>
            public static class BookingRate
            {

                /// <summary> Language string, Message, BookingRate, AlternativeRateClashes</summary>
                public const string AlternativeRateClashes = "Language.Message.BookingRate.AlternativeRateClashes";

                /// <summary> Language string, Message, BookingRate, ArchiveMasterRateConfirmation</summary>
                public const string ArchiveMasterRateConfirmation = "Language.Message.BookingRate.ArchiveMasterRateConfirmation";

                /// <summary> Language string, Message, BookingRate, AssignOneFromMultipleStandard</summary>
                public const string AssignOneFromMultipleStandard = "Language.Message.BookingRate.AssignOneFromMultipleStandard";

                /// <summary> Language string, Message, BookingRate, BaseRateClashes</summary>
                public const string BaseRateClashes = "Language.Message.BookingRate.BaseRateClashes";

                /// <summary> Language string, Message, BookingRate, BulkUpdateWithDifferentIntervals</summary>
                public const string BulkUpdateWithDifferentIntervals = "Language.Message.BookingRate.BulkUpdateWithDifferentIntervals";

                /// <summary> Language string, Message, BookingRate, CannotChangeIntervalToFixedFeeTimesheet</summary>
                public const string CannotChangeIntervalToFixedFeeTimesheet = "Language.Message.BookingRate.CannotChangeIntervalToFixedFeeTimesheet";

                /// <summary> Language string, Message, BookingRate, CannotDeleteAssociatedTimesheet</summary>
                public const string CannotDeleteAssociatedTimesheet = "Language.Message.BookingRate.CannotDeleteAssociatedTimesheet";

                /// <summary> Language string, Message, BookingRate, CommittingMultipleChargeTypes</summary>
                public const string CommittingMultipleChargeTypes = "Language.Message.BookingRate.CommittingMultipleChargeTypes";

                /// <summary> Language string, Message, BookingRate, ConfirmRateGroupDeletion</summary>
                public const string ConfirmRateGroupDeletion = "Language.Message.BookingRate.ConfirmRateGroupDeletion";

                /// <summary> Language string, Message, BookingRate, DeleteMasterRateConfirmation</summary>
                public const string DeleteMasterRateConfirmation = "Language.Message.BookingRate.DeleteMasterRateConfirmation";

                /// <summary> Language string, Message, BookingRate, DeleteRateJustAssigned</summary>
                public const string DeleteRateJustAssigned = "Language.Message.BookingRate.DeleteRateJustAssigned";

                /// <summary> Language string, Message, BookingRate, EndDateOnStandardRateInsertion</summary>
                public const string EndDateOnStandardRateInsertion = "Language.Message.BookingRate.EndDateOnStandardRateInsertion";

                /// <summary> Language string, Message, BookingRate, NoEditGlobalRate</summary>
                public const string NoEditGlobalRate = "Language.Message.BookingRate.NoEditGlobalRate";

                /// <summary> Language string, Message, BookingRate, OverlapOnMultipleEntry</summary>
                public const string OverlapOnMultipleEntry = "Language.Message.BookingRate.OverlapOnMultipleEntry";

                /// <summary> Language string, Message, BookingRate, RateSwitchContinuationCheck</summary>
                public const string RateSwitchContinuationCheck = "Language.Message.BookingRate.RateSwitchContinuationCheck";

                /// <summary> Language string, Message, BookingRate, RateSwitchForFutureRates</summary>
                public const string RateSwitchForFutureRates = "Language.Message.BookingRate.RateSwitchForFutureRates";

                /// <summary> Language string, Message, BookingRate, RateSwitchNotificationsCheck</summary>
                public const string RateSwitchNotificationsCheck = "Language.Message.BookingRate.RateSwitchNotificationsCheck";

                /// <summary> Language string, Message, BookingRate, SingleRateWithFixedFee</summary>
                public const string SingleRateWithFixedFee = "Language.Message.BookingRate.SingleRateWithFixedFee";

                /// <summary> Language string, Message, BookingRate, SwitchCompleted</summary>
                public const string SwitchCompleted = "Language.Message.BookingRate.SwitchCompleted";

            }
			
			/// <summary>
            /// All message string constants for the BulkAssignment message type are contained within the BulkAssignment class
            /// </summary>
            public static class BulkAssignment
            {
                /// <summary> Language string, Message, BulkAssignment, KeywordAssignInfo</summary>
                public const string KeywordAssignInfo = "Language.Message.BulkAssignment.KeywordAssignInfo";

                /// <summary> Language string, Message, BulkAssignment, KeywordAssignment</summary>
                public const string KeywordAssignment = "Language.Message.BulkAssignment.KeywordAssignment";

                /// <summary> Language string, Message, BulkAssignment, KeywordRemoval</summary>
                public const string KeywordRemoval = "Language.Message.BulkAssignment.KeywordRemoval";

                /// <summary> Language string, Message, BulkAssignment, KeywordsRemoveOnlyOne</summary>
                public const string KeywordsRemoveOnlyOne = "Language.Message.BulkAssignment.KeywordsRemoveOnlyOne";

                /// <summary> Language string, Message, BulkAssignment, NoKeywordsToRemove</summary>
                public const string NoKeywordsToRemove = "Language.Message.BulkAssignment.NoKeywordsToRemove";

                /// <summary> Language string, Message, BulkAssignment, StatusConfirmation</summary>
                public const string StatusConfirmation = "Language.Message.BulkAssignment.StatusConfirmation";

                /// <summary> Language string, Message, BulkAssignment, StatusDescription</summary>
                public const string StatusDescription = "Language.Message.BulkAssignment.StatusDescription";
            }
			
			/// <summary>
            /// All message string constants for the Communication message type are contained within the Communication class
            /// </summary>
            public static class Communication
            {
				/// <summary> Language string, Message, Communication CannotDeleteDefault</summary>
                public const string CannotDeleteDefault = "Language.Message.Communication.CannotDeleteDefault";

                /// <summary>
                /// All message string constants for the Selection type are contained within the Selection class
                /// </summary>
                public static class Selection
                {
	                 /// <summary> Language string, Message, Communication, Selection NoEmailAddresses</summary>
	                public const string NoEmailAddresses = "Language.Message.Communication.Selection.NoEmailAddresses";

	                /// <summary> Language string, Message, Communication, Selection NoSMSNumbers</summary>
	                public const string NoSMSNumbers = "Language.Message.Communication.Selection.NoSMSNumbers";
                }

            }
			
			/// <summary>
            /// All message string constants for the CommunityPost message type are contained within the CommunityPost class
            /// </summary>
            public static class CommunityPost
            {
                /// <summary> Language string, Message, CommunityPost, IsAlreadyDeleted</summary>
                public const string IsAlreadyDeleted = "Language.Message.CommunityPost.IsAlreadyDeleted";

            }
			
			/// <summary>
            /// All message string constants for the Company message type are contained within the Company class
            /// </summary>
            public static class Company
            {
                /// <summary> Language string, Message, Company, AssigningCircularParent</summary>
                public const string AssigningCircularParent = "Language.Message.Company.AssigningCircularParent";

                /// <summary> Language string, Message, Company, ConfirmRemoveParent</summary>
                public const string ConfirmRemoveParent = "Language.Message.Company.ConfirmRemoveParent";
            }
			
			/// <summary>
            /// All message string constants for the Compliance message type are contained within the Compliance class
            /// </summary>
            public static class Compliance
            {

                /// <summary> Language string, Message, Compliance, AdministratorAssigned</summary>
                public const string AdministratorAssigned = "Language.Message.Compliance.AdministratorAssigned";

                /// <summary> Language string, Message, Compliance, Completed</summary>
                public const string Completed = "Language.Message.Compliance.Completed";

                /// <summary> Language string, Message, Compliance, ConfirmExtensionNonCompliant</summary>
                public const string ConfirmExtensionNonCompliant = "Language.Message.Compliance.ConfirmExtensionNonCompliant";

                /// <summary> Language string, Message, Compliance, CustomValueVerificationMultiReset</summary>
                public const string CustomValueVerificationMultiReset = "Language.Message.Compliance.CustomValueVerificationMultiReset";

                /// <summary> Language string, Message, Compliance, CustomValueVerificationReset</summary>
                public const string CustomValueVerificationReset = "Language.Message.Compliance.CustomValueVerificationReset";

                /// <summary> Language string, Message, Compliance, ItemsCompliantOutOf</summary>
                public const string ItemsCompliantOutOf = "Language.Message.Compliance.ItemsCompliantOutOf";

                /// <summary> Language string, Message, Compliance, ItemsRemainingToBeCompliant</summary>
                public const string ItemsRemainingToBeCompliant = "Language.Message.Compliance.ItemsRemainingToBeCompliant";

                /// <summary> Language string, Message, Compliance, NoExtensionNonCompliant</summary>
                public const string NoExtensionNonCompliant = "Language.Message.Compliance.NoExtensionNonCompliant";

                /// <summary> Language string, Message, Compliance, RequestAdded</summary>
                public const string RequestAdded = "Language.Message.Compliance.RequestAdded";

                /// <summary> Language string, Message, Compliance, RequestUpdated</summary>
                public const string RequestUpdated = "Language.Message.Compliance.RequestUpdated";

                /// <summary> Language string, Message, Compliance, ThresholdTriggered</summary>
                public const string ThresholdTriggered = "Language.Message.Compliance.ThresholdTriggered";

                /// <summary> Language string, Message, Compliance, Updated</summary>
                public const string Updated = "Language.Message.Compliance.Updated";

            }
			
			/// <summary>
            /// All message string constants for the ComplianceOptions message type are contained within the ComplianceOptions class
            /// </summary>
            public static class ComplianceOptions
            {
                /// <summary> Language string, Message, ComplianceOptions, ConfirmDeleteGroup</summary>
                public const string ConfirmDeleteGroup = "Language.Message.ComplianceOptions.ConfirmDeleteGroup";
            }
			
			/// <summary>
            /// All message string constants for the Contact message type are contained within the Contact class
            /// </summary>
            public static class Contact
            {
                /// <summary> Language string, Message, Contact, LineManageAssignmentFailed</summary>
                public const string LineManageAssignmentFailed = "Language.Message.Contact.LineManageAssignmentFailed";
            }
			
			/// <summary>
            /// All message string constants for the Currency message type are contained within the Currency class
            /// </summary>
             public static class Currency
            {
                /// <summary> Language string, Message, Currency, ConfirmDelete</summary>
                public const string ConfirmDelete = "Language.Message.Currency.ConfirmDelete";
            }
			
			/// <summary>
            /// All message string constants for the CustomField message type are contained within the CustomField class
            /// </summary>
             public static class CustomField
            {
                /// <summary> Language string, Message, CustomField, AtLeastOneAreaRequired</summary>
                public const string AtLeastOneAreaRequired = "Language.Message.CustomField.AtLeastOneAreaRequired";

                /// <summary> Language string, Message, CustomField, CannotRemoveMandatory</summary>
                public const string CannotRemoveMandatory = "Language.Message.CustomField.CannotRemoveMandatory";

                /// <summary> Language string, Message, CustomField, CannotRemovePermission</summary>
                public const string CannotRemovePermission = "Language.Message.CustomField.CannotRemovePermission";
            }
			
			/// <summary>
            /// All message string constants for the CvMarketing message type are contained within the CvMarketing class
            /// </summary>
             public static class CvMarketing
            {
                /// <summary> Language string, Message, CvMarketing, CheckCloseBeforeSubmit</summary>
                public const string CheckCloseBeforeSubmit = "Language.Message.CvMarketing.CheckCloseBeforeSubmit";

                /// <summary> Language string, Message, CvMarketing, ConfirmRemoveApplicant</summary>
                public const string ConfirmRemoveApplicant = "Language.Message.CvMarketing.ConfirmRemoveApplicant";

                /// <summary> Language string, Message, CvMarketing, ConfirmRemoveContact</summary>
                public const string ConfirmRemoveContact = "Language.Message.CvMarketing.ConfirmRemoveContact";

                /// <summary> Language string, Message, CvMarketing, ConfirmRemoveInvalidRecords</summary>
                public const string ConfirmRemoveInvalidRecords = "Language.Message.CvMarketing.ConfirmRemoveInvalidRecords";

                /// <summary> Language string, Message, CvMarketing, EmailSendInProgress</summary>
                public const string EmailSendInProgress = "Language.Message.CvMarketing.EmailSendInProgress";

                /// <summary> Language string, Message, CvMarketing, HasSubmissionConflicts</summary>
                public const string HasSubmissionConflicts = "Language.Message.CvMarketing.HasSubmissionConflicts";

                /// <summary> Language string, Message, CvMarketing, InvalidItemsInSubmission</summary>
                public const string InvalidItemsInSubmission = "Language.Message.CvMarketing.InvalidItemsInSubmission";

                /// <summary> Language string, Message, CvMarketing, OneOrMoreCvsNotSelected</summary>
                public const string OneOrMoreCvsNotSelected = "Language.Message.CvMarketing.OneOrMoreCvsNotSelected";
            }
			
			/// <summary>
            /// All message string constants for the CvMarketingWarning message type are contained within the CvMarketingWarning class
            /// </summary>
            public static class CvMarketingWarning
            {
                /// <summary> Language string, Message, CvMarketingWarning, CompanyCaution</summary>
                public const string CompanyCaution = "Language.Message.CvMarketingWarning.CompanyCaution";

                /// <summary> Language string, Message, CvMarketingWarning, CompanyPrevention</summary>
                public const string CompanyPrevention = "Language.Message.CvMarketingWarning.CompanyPrevention";

                /// <summary> Language string, Message, CvMarketingWarning, ContactCaution</summary>
                public const string ContactCaution = "Language.Message.CvMarketingWarning.ContactCaution";

                /// <summary> Language string, Message, CvMarketingWarning, ContactPrevention</summary>
                public const string ContactPrevention = "Language.Message.CvMarketingWarning.ContactPrevention";

                /// <summary> Language string, Message, CvMarketingWarning, RestrictedFromRecruitment</summary>
                public const string RestrictedFromRecruitment = "Language.Message.CvMarketingWarning.RestrictedFromRecruitment";
            }
			
			/// <summary>
            /// All message string constants for the DataAccessGroup message type are contained within the DataAccessGroup class
            /// </summary>
            public static class DataAccessGroup
            {
				/// <summary> Language string, Message, DataAccessGroup ConfirmCustomFieldUpdate</summary>
                public const string ConfirmCustomFieldUpdate = "Language.Message.DataAccessGroup.ConfirmCustomFieldUpdate";

                /// <summary> Language string, Message, DataAccessGroup ConfirmDelete</summary>
                public const string ConfirmDelete = "Language.Message.DataAccessGroup.ConfirmDelete";

                /// <summary> Language string, Message, DataAccessGroup NoAttachmentAccess</summary>
                public const string NoAttachmentAccess = "Language.Message.DataAccessGroup.NoAttachmentAccess";

                /// <summary> Language string, Message, DataAccessGroup NoAttachmentAccessConfirmation</summary>
                public const string NoAttachmentAccessConfirmation = "Language.Message.DataAccessGroup.NoAttachmentAccessConfirmation";
            }
			
			/// <summary>
            /// All message string constants for the Daxtra message type are contained within the Daxtra class
            /// </summary>
            public static class Daxtra
            {
                /// <summary> Language string, Message, Daxtra, Keywords</summary>
                public const string Keywords = "Language.Message.Daxtra.Keywords";

            }
        }


        #endregion Messages

    }
}
