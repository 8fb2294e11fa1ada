using System;

namespace Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects
{
    public interface ISubmissionWarningDataSelectDto
    {
            byte JobStatus { get; set; }
        int CompanyId { get; set; }
        int CompanyContactId { get; set; }
        int WorkingForCompanyContactId { get; set; }
        bool HasBankAccount { get; set; }
        byte? JobType { get; set; }
        bool HasBirthDate { get; set; }
        string PersonData { get; set; }
        /// <summary>
        /// The Data strings hold serialized sets that are parsed by the warning checks.
        /// </summary>
        string ExclusionData { get; set; }
        string ComplianceItemData { get; set; }
        string GlobalComplianceItemData { get; set; }
        string CustomFieldValueData { get; set; }
        string ReferenceData { get; set; }
        string CustomFieldData { get; set; }
        string CustomFieldDocumentData { get; set; }
        string PersonVisaData { get; set; }
        string PlacementData { get; set; }
        string RebateStageData { get; set; }
        string InterviewData { get; set; }
        string JobOfferData { get; set; }
        string PermissionOverrideLogData { get; set; }
        int? JobCountryId { get; set; }
        int? PrimaryNationalityId { get; set; }
        int? SecondaryNationalityId { get; set; }
        bool PublicSector { get; set; }
        bool PrivateSector { get; set; }
        bool NotForProfitSector { get; set; }
        bool PermanentWorkRequired { get; set; }
        bool ContractWorkRequired { get; set; }
        bool TemporaryWorkRequired { get; set; }
        byte? WorkType { get; set; }
        byte? CompanySector { get; set; }
        /// <summary>
        /// The inactive dates are null when the applicant has no inactive period.
        /// </summary>
        DateTime? InactiveStartDate { get; set; }
        DateTime? InactiveEndDate { get; set; }
        /// <summary>
        /// Null means there is no limit on how many CVs can be sent.
        /// </summary>
        int? MaximumNumberOfCvsToSend { get; set; }
        /// <summary>
        /// Null means there is no deadline.
        /// </summary>
        DateTime? CvSendDeadlineDateTime { get; set; }
        byte ApplicantRecordStatus { get; set; }
        /// <summary>
        /// Compared against MaximumNumberOfCvsToSend when that is set.
        /// </summary>
        int CvSubmissionCount { get; set; }
        string CompanyName { get; set; }
        string CountryName { get; set; }
        string InactiveStatusNotes { get; set; }
        byte RecruitmentExclusionStatus { get; set; }
        byte? JobRecordStatus { get; set; }
        byte? CompanyRecordStatus { get; set; }
        byte? ContactRecordStatus { get; set; }
        string CompanyWarningNote { get; set; }
        string ContactWarningNote { get; set; }
        string WorkingForContactWarningNote { get; set; }
        string ApplicantWarningNote { get; set; }
        string ContactFirstName { get; set; }
        string ContactLastName { get; set; }
        string WorkingForContactFirstName { get; set; }
        string WorkingForContactLastName { get; set; }
}
}
