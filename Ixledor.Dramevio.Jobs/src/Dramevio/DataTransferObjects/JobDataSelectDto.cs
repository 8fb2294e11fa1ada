/*
 * Bundles a job's related data as separate strings, one for each area such as company, address,
 * shifts, rates, fees and descriptions, plus six nullable image fields. Nothing here parses or
 * validates the strings, so whoever fills and reads them sets their format. The interface it
 * implements comes from the placements interface namespace rather than the jobs one.
 */
using System;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class JobDataSelectDto: CommonDataTransferObject, IJobDataSelectDto
    {
        #region IJobDataSelectDto Members

        /// <summary>
        /// Auto-property strings default to null, so consumers must handle null for any payload
        /// that was never set.
        /// </summary>
        public String CompanyData { get; set; }
        public String AddressData { get; set; }
        public String CompanyDepartmentData { get; set; }
        public String ContactData { get; set; }
        public String UserFieldData { get; set; }
        public String JobData { get; set; }
        public String WorkShiftData { get; set; }
        public String BookingRateData { get; set; }
        public String JobDescriptionData { get; set; }
        public String KeywordData { get; set; }
        public String UserFieldValueData { get; set; }
        public String RebateStageData { get; set; }
        public String BusinessTermsData { get; set; }
        public String PlacementFeeData { get; set; }

        #region IRecordImageSelectDTO Members

        /// <summary>
        /// Nested region whose six nullable values describe an optional image and stay null by
        /// default.
        /// </summary>
        public DateTime? ImageDateTime { get; set; }
        public Int32? ImageDocumentFileId { get; set; }
        public Int32? ImageDocumentId { get; set; }
        public Int32? ImageRecordId { get; set; }
        public Int32? ImageTableId { get; set; }
        public Int32? ImagePermissionGroupId { get; set; }

        #endregion

        public String JobDescriptionIdsData { get; set; }

        public String RetainedJobFeeData { get; set; }

        #endregion
    }
}
