/*
 * Describes one stage of a rebate schedule attached to a record, measured in increments from a
 * placement start date. Start and end dates are not stored. They are derived from
 * PlacementStartDate, PreviousIncrement (where this stage begins) and RebateIncrement (where it
 * ends) through RebateStageHelper.RebateEndDate. CurrentState, IsActive and IsCurrent compare
 * those dates with today or a given date, and GetXElementRow writes the stored fields as an XML
 * row.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Linq;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies.Helpers;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;

namespace Ixledor.Dramevio.BusinessObjects
{
    [DataContract]
    public class RebateStage : CommonBusinessObject, IRebateStage, IBusinessObjectXElementRow
    {
        /// <summary>
        /// The type of work this rebate is for
        /// </summary>
        [DataMember(Name = "WorkType")]
        public WorkType WorkType { get; set; }

        /// <summary>
        /// The type of the main table that this rebate is for
        /// </summary>
        [DataMember(Name = "TableId")]
        public DramevioTableId TableId { get; set; }

        /// <summary>
        /// The record id of the record in the main table that this rebate is for
        /// </summary>
        [DataMember(Name = "RecordId")]
        public int RecordId { get; set; }

        /// <summary>
        /// Value of the rebate
        /// </summary>
        [DataMember(Name = "RebateValue")]
        public decimal RebateValue { get; set; }

        /// <summary>
        /// Value type of the RebateValue (Currency, Percentage)
        /// </summary>
        [DataMember(Name = "RebateValueType")]
        public DramevioValuePercentageType RebateValueType { get; set; }

        /// <summary>
        /// The value of the rebate time factor
        /// </summary>
        [DataMember(Name = "RebateIncrement")]
        public int RebateIncrement { get; set; }

        /// <summary>
        /// Gets the current state of this rebate stage. It can only ever be in the past, present or future
        /// </summary>
        public PastPresentFuture CurrentState
        {
            get
            {
                // Compares against DateTime.Today. With a null EndDate every comparison is false,
                // so the result falls through to Future.
                if (this.EndDate < DateTime.Today) { return PastPresentFuture.Past; }
                else if (this.EndDate >= DateTime.Today && this.StartDate <= DateTime.Today) { return PastPresentFuture.Present; }
                else { return PastPresentFuture.Future; }
            }
        }

        public DateTime? PlacementStartDate { get; set; }

        public bool IsActive
        {
            get
            {
                // StartDate is itself null whenever PlacementStartDate is null, so without a
                // placement start date this returns false.
                var startDate = this.PlacementStartDate ?? this.StartDate;
                if(!startDate.HasValue) { return false; }
                // Because startDate here is the placement start rather than this stage's
                // StartDate, the window runs from the placement start up to and including the
                // nominal end date, one day past EndDate.
                var endDate = RebateStageHelper.RebateEndDate(startDate.Value, this.RebateIncrementType, this.RebateIncrement);
                return (DateTime.Today >= startDate && DateTime.Today <= endDate);
            }
        }

        public int TotalRebateDays { get; set; }
        public decimal PercentageOfTotal
        {
            get
            {
                // Share of the whole rebate period reached at this stage's increment; e.g. 30 of
                // 90 days gives 33.33. Casting to decimal keeps the division from truncating to
                // zero, and a TotalRebateDays of zero throws DivideByZeroException.
                return ((decimal)this.RebateIncrement / (this.TotalRebateDays) * 100);
            }
        }

        public int PeriodNumber
        {
            get
            {
                return this.RebateIncrement;
            }
        }

        public RebateIncrementType RebateIncrementType { get; set; }

        /// <summary>
        /// Zero marks the first stage, which starts on the placement start date; otherwise this is
        /// the increment at which this stage begins.
        /// </summary>
        public int PreviousIncrement { get; set; }

        public DateTime? StartDate
        {
            get
            {
                if (!this.PlacementStartDate.HasValue) { return null; }
                // A later stage starts on the nominal end of PreviousIncrement. When that equals
                // the previous stage's RebateIncrement, this is the day after that stage's
                // EndDate, so stages abut without overlap.
                if(this.PreviousIncrement == 0) { return this.PlacementStartDate; }
                else { return RebateStageHelper.RebateEndDate(this.PlacementStartDate.Value, this.RebateIncrementType, this.PreviousIncrement); }
            }
        }

        public DateTime? EndDate
        {
            get
            {
                if (this.PlacementStartDate.HasValue)
                {
                    DateTime nominalDate = RebateStageHelper.RebateEndDate(this.PlacementStartDate.Value, this.RebateIncrementType, this.RebateIncrement);
                    // Stepping back one day makes EndDate the last day inside the stage rather
                    // than the day the next stage begins.
                    return nominalDate.AddDays(-1);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Only stored fields are written. PlacementStartDate, PreviousIncrement, TotalRebateDays
        /// and the computed dates are not part of the row.
        /// </summary>
        public XElement GetXElementRow()
        {
            return new XElement("Row",
                                XmlParameterHelper.GetXAttribute("Id", this.Id),
                                XmlParameterHelper.GetXAttribute("RecordStatus", this.RecordStatus),
                                XmlParameterHelper.GetXAttribute("CreatedUserId", this.CreatedUserId),
                                XmlParameterHelper.GetXAttribute("CreatedDateTime", this.CreatedDateTime),
                                XmlParameterHelper.GetXAttribute("ModifiedUserId", this.ModifiedUserId),
                                XmlParameterHelper.GetXAttribute("ModifiedDateTime", this.ModifiedDateTime),
                                XmlParameterHelper.GetXAttribute("WorkType", this.WorkType),
                                XmlParameterHelper.GetXAttribute("TableId", this.TableId),
                                XmlParameterHelper.GetXAttribute("RecordId", this.RecordId),
                                XmlParameterHelper.GetXAttribute("RebateValue", this.RebateValue),
                                XmlParameterHelper.GetXAttribute("RebateValueType", this.RebateValueType),
                                XmlParameterHelper.GetXAttribute("RebateIncrement", this.RebateIncrement),
                                XmlParameterHelper.GetXAttribute("RebateIncrementType", this.RebateIncrementType));
        }

        public bool IsCurrent(DateTime? atDate = null)
        {
            // Defaults to today when no date is given. Comparisons with a null StartDate or
            // EndDate are false, so without a placement start date the stage is never current.
            // Unlike IsActive, this uses the stage's own start and its inclusive EndDate.
            if (atDate == null) { atDate = DateTime.Today; }
            return (this.StartDate <= atDate && this.EndDate >= atDate);
        }
    }
}
