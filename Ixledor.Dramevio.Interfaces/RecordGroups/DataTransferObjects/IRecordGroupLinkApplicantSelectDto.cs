using Ixledor.Common.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects
{
    public interface IRecordGroupLinkApplicantSelectDto : IPersonDto, IApplicantSelectDto, ICommonDataTransferObject
    {
            int RecordGroupId { get; set; }
        int TableId { get; set; }
        int RecordId { get; set; }
        byte Flag { get; set; }
        DateTime? NextContactDate { get; set; }
        string PlacementPaymentCurrencyCode { get; set; }
        decimal? PermanentSalaryRequired { get; set; }
        decimal? ContractRateRequired { get; set; }
        byte? ContractRateInterval { get; set; }
        int? CurrencyId { get; set; }
        string CurrencyCode { get; set; }
        DateTime? AssignedOn { get; set; }
        string AssignedUserFirstName { get; set; }
        string AssignedUserLastName { get; set; }
        int? SourceTableId { get; set; }
        int? SourceRecordId { get; set; }
        string MediaName { get; set; }
        string MediaChannelName { get; set; }
        string SourcePersonFirstName { get; set; }
        string SourcePersonLastName { get; set; }
        /// <summary>
        /// Row number and total count carry paging data for the list.
        /// </summary>
        int RowNumber { get; set; }
        int RecordCount { get; set; }
        DateTime? LastAccessDateTime { get; set; }
}
}
