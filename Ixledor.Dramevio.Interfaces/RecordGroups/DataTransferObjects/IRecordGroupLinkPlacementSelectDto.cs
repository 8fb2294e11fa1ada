using Ixledor.Common.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects
{
    public interface IRecordGroupLinkPlacementSelectDto : IPlacementSelectDto, IPlacementDto, ICommonDataTransferObject
    {
            int RecordGroupId { get; set; }
        int TableId { get; set; }
        int RecordId { get; set; }
        byte Flag { get; set; }
        int? CategoryListItemId { get; set; }
        string PaymentCurrencyCode { get; set; }
        string ChargeCurrencyCode { get; set; }
        string EstimatedValueCurrency { get; set; }
        string EstimatedValueCurrencyCode { get; set; }
        /// <summary>
        /// The estimated value currency is carried as name, code and id together.
        /// </summary>
        int? EstimatedValueCurrencyId { get; set; }
        string CategoryName { get; set; }
        int? CategoryColour { get; set; }
        byte BusinessType { get; set; }
        DateTime? AssignedOn { get; set; }
        string AssignedUserFirstName { get; set; }
        string AssignedUserLastName { get; set; }
        int RowNumber { get; set; }
        int RecordCount { get; set; }
        DateTime? LastAccessDateTime { get; set; }
        string TradeDetailsData { get; set; }
}
}
