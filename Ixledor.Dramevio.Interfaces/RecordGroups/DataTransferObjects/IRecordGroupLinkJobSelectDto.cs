using Ixledor.Common.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects
{
    public interface IRecordGroupLinkJobSelectDto : IJobDto, IJobSelectDto, ICommonDataTransferObject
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
        /// The estimated value currency is carried as id, name and code together.
        /// </summary>
        int? EstimatedValueCurrencyId { get; set; }
        byte BusinessType { get; set; }
        DateTime? AssignedOn { get; set; }
        string AssignedUserFirstName { get; set; }
        string AssignedUserLastName { get; set; }
        int RowNumber { get; set; }
        int RecordCount { get; set; }
        DateTime? LastAccessDateTime { get; set; }
}
}
