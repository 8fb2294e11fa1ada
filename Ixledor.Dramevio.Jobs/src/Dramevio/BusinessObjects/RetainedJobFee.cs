using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies.Helpers;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;
using System.Xml.Linq;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// One stage of a retained job's fee: a percentage of the placement charge or a fixed value,
    /// with its invoice and confirmation; company, stage name and charge come from the select row.
    /// </summary>
    public class RetainedJobFee : CommonBusinessObject, IRetainedJobFee
    {
        public int RecordType { get; set; }
        public int JobId { get; set; }
        public int StageListItemId { get; set; }
        public decimal Value { get; set; }
        public DramevioValuePercentageType ValueType { get; set; }
        public decimal? AmountPaid { get; set; }
        public decimal? AmountConfirmed { get; set; }
        public DateTime? InvoiceCheckDate { get; set; }
        public DateTime? InvoicedDate { get; set; }
        public string Notes { get; set; }
        public int StageOrderNumber { get; set; }
        public DateTime? ConfirmedDate { get; set; }
        public string CompanyName { get; set; }
        public string StageListItemName { get; set; }
        public decimal PlacementTotalChargeValue { get; set; }

        /// <summary>
        /// A fee is confirmed once it has a confirmed date.
        /// </summary>
        public bool IsConfirmed => ConfirmedDate.HasValue;

        /// <summary>
        /// One row of the fees sent with a new job: the stored columns only, without the display
        /// names and the placement charge.
        /// </summary>
        public XElement GetXElementRow()
        {
            return new XElement(
                "Row",
                XmlParameterHelper.GetXAttribute("Id", this.Id),
                XmlParameterHelper.GetXAttribute("RecordStatus", this.RecordStatus),
                XmlParameterHelper.GetXAttribute("CreatedUserId", this.CreatedUserId),
                XmlParameterHelper.GetXAttribute("ModifiedUserId", this.ModifiedUserId),
                XmlParameterHelper.GetXAttribute("RecordType", this.RecordType),
                XmlParameterHelper.GetXAttribute("JobId", this.JobId),
                XmlParameterHelper.GetXAttribute("StageListItemId", this.StageListItemId),
                XmlParameterHelper.GetXAttribute("Value", this.Value),
                XmlParameterHelper.GetXAttribute("ValueType", this.ValueType),
                XmlParameterHelper.GetXAttribute("AmountPaid", this.AmountPaid),
                XmlParameterHelper.GetXAttribute("AmountConfirmed", this.AmountConfirmed),
                XmlParameterHelper.GetXAttributeAsDate("InvoiceCheckDate", this.InvoiceCheckDate),
                XmlParameterHelper.GetXAttributeAsDate("InvoicedDate", this.InvoicedDate),
                XmlParameterHelper.GetXAttribute("StageOrderNumber", this.StageOrderNumber),
                XmlParameterHelper.GetXAttribute("Notes", this.Notes),
                XmlParameterHelper.GetXAttributeAsDate("ConfirmedDate", this.ConfirmedDate));
        }
    }
}
