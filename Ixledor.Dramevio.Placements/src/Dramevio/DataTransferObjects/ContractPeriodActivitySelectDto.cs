/*
 * Extends ContractPeriodActivityDto with fields for the related contract period, placement,
 * filled-by user, person, three company contacts and the sent and received documents, all carried
 * alongside the inherited activity fields.
 */
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class ContractPeriodActivitySelectDto : ContractPeriodActivityDto, IContractPeriodActivitySelectDto
    {
        public DateTime? ContractPeriodStartDate { get; set; }

        public DateTime? ContractPeriodEndDate { get; set; }

        /// <summary>
        /// PlacementId and PlacementStartDate are non-nullable, so they read as 0 and
        /// DateTime.MinValue when never set, unlike the nullable contract period dates above.
        /// </summary>
        public int PlacementId { get; set; }

        public string JobTitle { get; set; }

        public string CompanyName { get; set; }

        public DateTime PlacementStartDate { get; set; }

        public DateTime? PlacementEndDate { get; set; }

        public int? FilledByUserId { get; set; }

        public string FilledByUserFirstName { get; set; }

        public string FilledByUserLastName { get; set; }

        public string PersonFirstName { get; set; }

        public string PersonLastName { get; set; }

        public DateTime? SentDocumentFileDateTime { get; set; }

        public DateTime? ReceivedDocumentFileDateTime { get; set; }

        public int? CompanyContactId { get; set; }

        public string CompanyContactFirstName { get; set; }

        public string CompanyContactLastName { get; set; }

        public int? WorkingForCompanyContactId { get; set; }

        public string WorkingForCompanyContactFirstName { get; set; }

        public string WorkingForCompanyContactLastName { get; set; }

        public int? InvoiceCompanyContactId { get; set; }

        public string InvoiceCompanyContactFirstName { get; set; }

        public string InvoiceCompanyContactLastName { get; set; }

        public int PersonId { get; set; }

        /// <summary>
        /// A count of sent documents sits next to single name, file name and file id fields, so
        /// when the count is above one these single fields can describe only one of those
        /// documents.
        /// </summary>
        public int SentDocumentCount { get; set; }

        public string SentDocumentName { get; set; }

        public string SentDocumentFileName { get; set; }

        public int? SentDocumentFileId { get; set; }

        /// <summary>
        /// These fields mirror the sent-document fields for received documents, with the same split
        /// between a count and single-document details.
        /// </summary>
        public int ReceivedDocumentCount { get; set; }

        public string ReceivedDocumentName { get; set; }

        public string ReceivedDocumentFileName { get; set; }

        public int? ReceivedDocumentFileId { get; set; }

        /// <summary>
        /// These name fields go with the inherited RecipientTableId and RecipientRecordId pair.
        /// </summary>
        public string RecipientFirstName { get; set; }

        public string RecipientLastName { get; set; }
    }
}
