using System;

namespace Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects
{
    public interface IJobDataSelectDto
    {
            /// <summary>
        /// These are raw data strings, not display text; whatever reads them must parse them in the
        /// format the data layer wrote.
        /// </summary>
        string CompanyData { get; set; }
        string ContactData { get; set; }
        string AddressData { get; set; }
        string CompanyDepartmentData { get; set; }
        string UserFieldData { get; set; }
        string JobData { get; set; }
        string BookingRateData { get; set; }
        string WorkShiftData { get; set; }
        string JobDescriptionData { get; set; }
        string KeywordData { get; set; }
        string UserFieldValueData { get; set; }
        string RebateStageData { get; set; }
        string PlacementFeeData { get; set; }
        string RetainedJobFeeData { get; set; }
        string BusinessTermsData { get; set; }
        /// <summary>
        /// Carries the job description ids as one string, separate from the description content in
        /// JobDescriptionData.
        /// </summary>
        string JobDescriptionIdsData { get; set; }
        /// <summary>
        /// Nullable because the job may have no record image; treat a null here as no image rather
        /// than an error.
        /// </summary>
        DateTime? ImageDateTime { get; set; }
        int? ImageDocumentFileId { get; set; }
        int? ImageDocumentId { get; set; }
        int? ImageRecordId { get; set; }
        int? ImageTableId { get; set; }
        int? ImagePermissionGroupId { get; set; }
}
}
