/*
 * Groups many related data sets as separate string fields, together with the job description in
 * editor and HTML forms and a record source id with its data. It also carries the nullable ids and
 * timestamp that locate a company image.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <summary>
    /// The DTO used by the <see cref="Controllers.PlacementController"/> to contain any data used by a single request.
    /// </summary>
    public class PlacementDataSelectDto : CommonDataTransferObject, IPlacementDataSelectDto
    {
        public string JobData { get; set; }

        /// <summary>
        /// RecordSourceId is nullable and is held apart from RecordSourceData at the end of the
        /// class.
        /// </summary>
        public int? RecordSourceId { get; set; }

        public string PersonData { get; set; }

        public string AddressData { get; set; }

        public string CompanyDepartmentData { get; set; }

        public string PlacementData { get; set; }

        public string CompanyData { get; set; }

        public string ContactData { get; set; }

        /// <summary>
        /// As in PlacementDto, the description comes in an editor-format form and an HTML form.
        /// </summary>
        public string JobDescription { get; set; }

        public string JobDescriptionHtml { get; set; }

        public string AgencyCompanyData { get; set; }

        public string BookingRateData { get; set; }

        public string WorkShiftData { get; set; }

        public string JobOfferData { get; set; }

        public string PersonSubmissionData { get; set; }

        public string RebateStageData { get; set; }

        public string BusinessTermsData { get; set; }

        public string PlacementFeeData { get; set; }

        public string TradeDetailsData { get; set; }

        /// <summary>
        /// These five company image fields are all nullable, so a request can carry no image
        /// details at all.
        /// </summary>
        public DateTime? CompanyImageDateTime { get; set; }

        public int? CompanyImageDocumentFileId { get; set; }

        public int? CompanyImageDocumentId { get; set; }

        public int? CompanyImageRecordId { get; set; }

        public int? CompanyImageTableId { get; set; }

        public string RecordSourceData { get; set; }
    }
}
