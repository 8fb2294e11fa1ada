/*
 * Holds one send-and-receive step of a contract period for a placement. It records the recipient
 * (a table id plus a record id), when and how documents went out and came back, the return
 * deadline, the sent and received document details, and display fields such as names, company and
 * job title. Nearly every member is a plain settable property. Only RecipientName and
 * SentReceivedState are computed, and both are recalculated from the stored fields on every read.
 */
using System;
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Placements;

using Ixledor.Common.Lib.Helpers;

using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;


namespace Ixledor.Dramevio.BusinessObjects
{
    public class ContractPeriodActivity : CommonBusinessObject, IContractPeriodActivity
    {
        public int ContractPeriodId
        {
            get;
            set;
        }
        
        /// <summary>
        /// RecipientTableId and RecipientRecordId work as a pair: the table id picks the kind of
        /// record and the record id picks the row, so change them together.
        /// </summary>
        public DramevioTableId RecipientTableId
        {
            get;
            set;
        }

        public int RecipientRecordId
        {
            get;
            set;
        }

        public DateTime? SentDateTime
        {
            get;
            set;
        }

        public DateTime? ReceivedDateTime
        {
            get;
            set;
        }

        public DateTime? ReturnRequiredByDate
        {
            get;
            set;
        }

        public ContractPeriodActivityTransportMethod SendMethod
        {
            get;
            set;
        }

        public ContractPeriodActivityTransportMethod ReceiveMethod
        {
            get;
            set;
        }        
        
        public string InstructionText
        {
            get;
            set;
        }
        
        public string Notes
        {
            get;
            set;
        }

        public DateTime? ContractPeriodStartDate
        {
            get;
            set;
        }

        public DateTime? ContractPeriodEndDate
        {
            get;
            set;
        }

        public int PlacementId
        {
            get;
            set;
        }

        public DateTime? SentDocumentFileDateTime
        {
            get;
            set;
        }

        public DateTime? ReceivedDocumentFileDateTime
        {
            get;
            set;
        }

        public int SentDocumentCount
        {
            get;
            set;
        }

        public string SentDocumentName
        {
            get;
            set;
        }

        public string SentDocumentFileName
        {
            get;
            set;
        }

        public int? SentDocumentFileId
        {
            get;
            set;
        }


        public int ReceivedDocumentCount
        {
            get;
            set;
        }

        public string ReceivedDocumentName
        {
            get;
            set;
        }

        public string ReceivedDocumentFileName
        {
            get;
            set;
        }

        public int? ReceivedDocumentFileId
        {
            get;
            set;
        }

        public string RecipientFirstName
        {
            get;
            set;
        }

        public string RecipientLastName
        {
            get;
            set;
        }

        /// <summary>
        /// Read-only and rebuilt on each read from RecipientFirstName and RecipientLastName, so the
        /// way to change it is to set those two fields.
        /// </summary>
        public string RecipientName
        {
            get
            {
                return PersonNameHelper.FullName( RecipientFirstName, RecipientLastName);
            }
        }

        public string CompanyName
        {
            get;
            set;
        }

        public string PersonFirstName
        {
            get;
            set;
        }

        public string PersonLastName
        {
            get;
            set;
        }

        public string JobTitle
        {
            get;
            set;
        }

        /// <summary>
        /// ReceivedDateTime is checked before SentDateTime, so it wins. If received is set and sent
        /// is null, the result is still Received. If only sent is set, the result is Sent, and if
        /// both are null it is NotSent. Clearing ReceivedDateTime moves the state back to Sent or
        /// NotSent on the next read.
        /// </summary>
        public SentReceivedState SentReceivedState
        {
            get
            {
                if (ReceivedDateTime.HasValue)
                    return SentReceivedState.Received;

                if (SentDateTime.HasValue)
                    return SentReceivedState.Sent;


                return SentReceivedState.NotSent;
            }
        }

    }
}
