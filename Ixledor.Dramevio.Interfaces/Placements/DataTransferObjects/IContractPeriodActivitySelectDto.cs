using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects
{
    public interface IContractPeriodActivitySelectDto : ICommonDataTransferObject, IContractPeriodActivityDto
    {
        DateTime? ContractPeriodStartDate { get; set; }
        DateTime? ContractPeriodEndDate { get; set; }
        int PlacementId { get; set; }
        DateTime? SentDocumentFileDateTime { get; set; }
        DateTime? ReceivedDocumentFileDateTime { get; set; }
        /// <summary>
        /// The count can exceed one while only a single name and file are carried, so these
        /// describe just one of the sent documents.
        /// </summary>
        int SentDocumentCount { get; set; }
        string SentDocumentName { get; set; }
        string SentDocumentFileName { get; set; }
        int? SentDocumentFileId { get; set; }
        int ReceivedDocumentCount { get; set; }
        string ReceivedDocumentName { get; set; }
        string ReceivedDocumentFileName { get; set; }
        int? ReceivedDocumentFileId { get; set; }
        string RecipientFirstName { get; set; }
        string RecipientLastName { get; set; }
}
}
