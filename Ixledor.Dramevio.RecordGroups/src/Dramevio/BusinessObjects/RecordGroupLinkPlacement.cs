/*
 * Extends Placement with the fields a placement carries inside a record group. These include group
 * and record ids, assignment and last-access times, currency codes, and a PlacementTradeDetails
 * object whose values several read-only properties pass straight through. The derived flags and
 * names are computed on each read from stored or inherited values.
 */
using System;
using Ixledor.Dramevio.Interfaces.Common;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Common.Lib.Helpers;


namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    ///   Represents the businessobject instance that exists as a placement in a recordgroup
    /// </summary>
    public class RecordGroupLinkPlacement : Placement, IRecordGroupLinkPlacement
    {
        #region Data
        /// <summary>
        /// This is a lifted comparison of two nullable DateTimes, so it is false when either
        /// AssignedOn or LastAccessDateTime is null. For example, assigned at 10:00 and last
        /// accessed at 09:00 gives true.
        /// </summary>
        public bool IsNewToGroup
        {
            get
            {
                return
                    AssignedOn > LastAccessDateTime;
            }
        }

        public bool IsQuickPlacement
        {
            get
            {
                return BaseType == JobPlacementBaseType.Quick;
            }
        }

        /// <summary>
        /// Null-conditional, so this and SourceName return null when RecordSource is null instead
        /// of throwing.
        /// </summary>
        public string SubSourceName => RecordSource?.SubSourceName;

        /// <summary>
        /// The trade-detail getters below read this object with no null check. It must be set
        /// before any of them is read, or a NullReferenceException follows.
        /// </summary>
        public IPlacementTradeDetails PlacementTradeDetails { get; set; }

        public int? TradingCompanyId => PlacementTradeDetails.TradingCompanyId;

        public string TradingCompanyName => PlacementTradeDetails.CompanyName;

        public string FullAddress => PlacementTradeDetails.FullAddress;

        public string RegistrationNumber => PlacementTradeDetails.RegistrationNumber;

        public bool IsVatRegistered => PlacementTradeDetails.IsVatRegistered;

        public string VatRegistrationNumber => PlacementTradeDetails.VatRegistrationNumber;

        public string ExportEmploymentTypeName => PlacementTradeDetails.EmploymentTypeName;

        public string SourceName => RecordSource?.SourceName;

        public int? EstimatedValueCurrencyId { get; set; }

        /// <summary>
        /// Built on each read from the assigned user's first and last name through
        /// PersonNameHelper.FullName.
        /// </summary>
        public string AssignedUserName => PersonNameHelper.FullName(AssignedUserFirstName, AssignedUserLastName);

        public DateTime? LastAccessDateTime { get; set; }

        public string EstimatedValueCurrency { get; set; }

        public string EstimatedValueCurrencyCode { get; set; }
        public string ChargeCurrencyCode { get; set; }
        public string PaymentCurrencyCode { get; set; }

        public string AssignedUserLastName { get; set; }

        public string AssignedUserFirstName { get; set; }

        public DateTime? AssignedOn { get; set; }

        public BusinessType BusinessType { get; set; }

        public string JobFunction { get; set; }

        public int RecordCount { get; set; }

        public int RowNumber { get; set; }

        public string WorkPostcode { get; set; }

        public SearchResultStatus Flag { get; set; }

        public int RecordId { get; set; }

        public DramevioTableId TableId { get; set; }

        public int RecordGroupId { get; set; }

        /// <summary>
        /// True only when the inherited RecordStatus equals Archived.
        /// </summary>
        public bool IsArchived => RecordStatus == Common.Lib.Enums.RecordStatus.Archived;
        #endregion
    }
}
