using System;

namespace Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects
{
    public interface IPlacementDataSelectDto
    {
            /// <summary>
        /// Most properties hold serialised data blocks, one for each related record type.
        /// </summary>
        string JobData { get; set; }
        int? RecordSourceId { get; set; }
        string CompanyData { get; set; }
        string ContactData { get; set; }
        string AddressData { get; set; }
        string PersonData { get; set; }
        string CompanyDepartmentData { get; set; }
        string PlacementData { get; set; }
        string AgencyCompanyData { get; set; }
        string BookingRateData { get; set; }
        string WorkShiftData { get; set; }
        string JobOfferData { get; set; }
        string PersonSubmissionData { get; set; }
        string RebateStageData { get; set; }
        string PlacementFeeData { get; set; }
        string BusinessTermsData { get; set; }
        string TradeDetailsData { get; set; }
        string JobDescription { get; set; }
        string JobDescriptionHtml { get; set; }
}
}
