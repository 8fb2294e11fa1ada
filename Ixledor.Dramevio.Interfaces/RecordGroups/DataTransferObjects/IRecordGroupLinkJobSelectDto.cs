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
        string StatusName { get; set; }
        int? StatusColour { get; set; }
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
        /// <summary>
        /// The primary address fields are copies taken for display; changing them here does not
        /// change the address record that PrimaryAddressId points to.
        /// </summary>
        int? PrimaryAddressId { get; set; }
        string PrimaryLocation { get; set; }
        string PrimaryAddress { get; set; }
        string PrimaryPostCode { get; set; }
        int? PrimaryGeoLocationId { get; set; }
        string PrimaryAddressName { get; set; }
        /// <summary>
        /// Nullable, unlike WorkType and JobType, because a job may have no primary address.
        /// </summary>
        byte? PrimaryAddressType { get; set; }
        byte BaseType { get; set; }
        /// <summary>
        /// Nullable byte, so jobs with no arrangement recorded stay null rather than taking code
        /// zero.
        /// </summary>
        byte? WorkLocationArrangement { get; set; }
        int RowNumber { get; set; }
        int RecordCount { get; set; }
        DateTime? LastAccessDateTime { get; set; }
}
}
