using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects
{
    public interface ISplitFeeSelectDto : ICommonDataTransferObject, ISplitFeeDto
    {
        int CompanyId { get; set; }
        string CompanyName { get; set; }
        int CompanyContactId { get; set; }
        string CompanyContactTitle { get; set; }
        string CompanyContactFirstName { get; set; }
        string CompanyContactMiddleName { get; set; }
        string CompanyContactLastName { get; set; }
        string PersonTitle { get; set; }
        string PersonFirstName { get; set; }
        string PersonMiddleName { get; set; }
        string PersonLastName { get; set; }
        int JobId { get; set; }
        string JobTitle { get; set; }
        DateTime? ImageDateTime { get; set; }
        int? ImageDocumentFileId { get; set; }
        int? ImageDocumentId { get; set; }
        int? ImageRecordId { get; set; }
        int? ImageTableId { get; set; }
        int? ImagePermissionGroupId { get; set; }
        int FilledByUserId { get; set; }
        int? FilledByUserPersonId { get; set; }
        string FilledByUserFirstName { get; set; }
        string FilledByUserLastName { get; set; }
        string FilledByUserPosition { get; set; }
        /// <summary>
        /// Share of the fee still unassigned, offered as the limit when a split is entered.
        /// </summary>
        decimal PercentageAvailable { get; set; }
        string RecipientFirstName { get; set; }
        string RecipientLastName { get; set; }
        string RecipientCompanyName { get; set; }
        string RecipientPosition { get; set; }
        int? SplitValueCurrencyId { get; set; }
        /// <summary>
        /// Full value of the record being split, the base from which a share is taken.
        /// </summary>
        decimal TotalEntityValue { get; set; }
        /// <summary>
        /// Null when the recipient is not a person record.
        /// </summary>
        int? RecipientPersonId { get; set; }
}
}
