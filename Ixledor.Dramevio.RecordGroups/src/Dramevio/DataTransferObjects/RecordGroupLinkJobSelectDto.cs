/*
 * Row shape for a job linked to a record group. It inherits the job select fields and adds the
 * link keys, a flag, a postcode, a row number and count, and a business type byte. It also carries
 * assignment details, payment, charge and estimated-value currency data, and the last access time.
 */
using System;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class RecordGroupLinkJobSelectDto : JobSelectDto, IRecordGroupLinkJobSelectDto
    {
        #region Properties: Public

        public int RecordGroupId { get; set; }
        public int TableId { get; set; }
        public int RecordId { get; set; }
        public byte Flag { get; set; }
        public string Postcode { get; set; }
        public int RowNumber { get; set; }
        public int RecordCount { get; set; }
        public byte BusinessType { get; set; }
        public DateTime? AssignedOn { get; set; }
        public string AssignedUserFirstName { get; set; }
        public string AssignedUserLastName { get; set; }
        public string PaymentCurrencyCode { get; set; }
        public string ChargeCurrencyCode { get; set; }
        /// <summary>
        /// The currency id is nullable, so a missing estimated-value currency is null rather than
        /// zero. The name and code next to it are separate strings and are not derived from it
        /// here.
        /// </summary>
        public int? EstimatedValueCurrencyId { get; set; }
        public string EstimatedValueCurrency { get; set; }
        public string EstimatedValueCurrencyCode { get; set; }
        public DateTime? LastAccessDateTime { get; set; }

        #endregion
    }
}
