/*
 * Converts contract period activity data between three shapes: the row a select query returns, the
 * writable DTO, and the business object. CreateBusinessObject builds the fullest object. It copies
 * the stored columns plus read-only joined values such as the contract period dates, placement id,
 * document fields and recipient names. CreateBusinessObjectFromDto and CreateDataTransferObject
 * copy only the stored columns, so a select-built object turned back into a DTO drops every joined
 * value. Enum-typed properties travel as integers in the DTOs and are cast at each boundary.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using System;
using System.Linq;

namespace Ixledor.Dramevio.Adaptors
{
    #region ContractPeriodActivityAdaptor - Class

    /// <summary>
    /// Contract Period Activity Adaptor
    /// </summary>
    public class ContractPeriodActivityAdaptor : CommonWorkspaceAdaptor<IContractPeriodActivity, IContractPeriodActivitySelectDto, IContractPeriodActivityDto>
    {
        #region CreateBusinessObject
        /// <summary>
        /// Create a business object Contract Period Activity
        /// </summary>
        /// <param name="item">Contract Period Activity dto</param>
        /// <returns>Business Object</returns>
        public override IContractPeriodActivity CreateBusinessObject(IContractPeriodActivitySelectDto item)
        {
            // Every property is read straight from item, so a null item throws
            // NullReferenceException on the first read. The integer RecipientTableId and the byte
            // SendMethod and ReceiveMethod are cast to enums with no range check. A SendMethod of
            // 9, for example, would become (ContractPeriodActivityTransportMethod)9 even if no
            // member had that value, rather than being rejected.
            IContractPeriodActivity i = new ContractPeriodActivity()
            {
                //Inherited
                ContractPeriodId = item.ContractPeriodId,
                RecipientTableId = (Ixledor.Dramevio.Lib.Common.DramevioTableId)item.RecipientTableId,
                RecipientRecordId = item.RecipientRecordId,
                SentDateTime = item.SentDateTime,
                ReceivedDateTime = item.ReceivedDateTime,
                ReturnRequiredByDate = item.ReturnRequiredByDate,
                SendMethod = (Ixledor.Dramevio.Lib.Placements.ContractPeriodActivityTransportMethod)item.SendMethod,
                ReceiveMethod = (Ixledor.Dramevio.Lib.Placements.ContractPeriodActivityTransportMethod)item.ReceiveMethod,
                InstructionText = item.InstructionText,
                Notes = item.Notes,

                //Select returned fields only
                ContractPeriodStartDate = item.ContractPeriodStartDate,
                ContractPeriodEndDate = item.ContractPeriodEndDate,
                PlacementId = item.PlacementId,

                //Document Fields

                SentDocumentFileDateTime = item.SentDocumentFileDateTime,
                ReceivedDocumentFileDateTime = item.ReceivedDocumentFileDateTime,
                SentDocumentCount = item.SentDocumentCount,
                SentDocumentName = item.SentDocumentName,
                SentDocumentFileName = item.SentDocumentFileName,
                SentDocumentFileId = item.SentDocumentFileId,
                ReceivedDocumentCount = item.ReceivedDocumentCount,
                ReceivedDocumentName = item.ReceivedDocumentName,
                ReceivedDocumentFileName = item.ReceivedDocumentFileName,
                ReceivedDocumentFileId = item.ReceivedDocumentFileId,

                //Person
                RecipientFirstName = item.RecipientFirstName,
                RecipientLastName = item.RecipientLastName,
            };

            // Only the values in the initializer are set on the returned object; any property not
            // listed keeps whatever the ContractPeriodActivity constructor gives it.
            return i;
        }

        #endregion

        #region CreateBusinessObjectFromDto
        /// <summary>
        /// Create a business object Contract Period Activity
        /// </summary>
        /// <param name="item">Contract Period Activity dto</param>
        /// <returns>Business Object</returns>
        public override IContractPeriodActivity CreateBusinessObjectFromDto(IContractPeriodActivityDto item)
        {
            // The writable DTO carries only the stored columns. The joined fields, such as
            // ContractPeriodStartDate, PlacementId, the document names and counts, and the
            // recipient names, are therefore left at their defaults on an object built here.
            IContractPeriodActivity i = new ContractPeriodActivity()
            {
                //Inherited
                ContractPeriodId = item.ContractPeriodId,
                RecipientTableId = (Ixledor.Dramevio.Lib.Common.DramevioTableId)item.RecipientTableId,
                RecipientRecordId = item.RecipientRecordId,
                SentDateTime = item.SentDateTime,
                ReceivedDateTime = item.ReceivedDateTime,
                ReturnRequiredByDate = item.ReturnRequiredByDate,
                SendMethod = (Ixledor.Dramevio.Lib.Placements.ContractPeriodActivityTransportMethod)item.SendMethod,
                ReceiveMethod = (Ixledor.Dramevio.Lib.Placements.ContractPeriodActivityTransportMethod)item.ReceiveMethod,
                InstructionText = item.InstructionText,
                Notes = item.Notes
            };

            return i;
        }
        #endregion

        #region CreateDataTransferObject

        /// <summary>
        /// Create a data transfer object from an instance of the business object
        /// </summary>
        /// <param name="item">The business object</param>
        /// <returns>Contract Period Activity dto</returns>
        public override IContractPeriodActivityDto CreateDataTransferObject(IContractPeriodActivity item)
        {
            // Reverses CreateBusinessObjectFromDto field for field, turning the enums back into
            // int and byte, so a SendMethod that arrived as byte 3 leaves again as 3. None of the
            // joined document, recipient or contract period values on item are copied, so they
            // never reach the DTO.
            IContractPeriodActivityDto dto = new ContractPeriodActivityDto()
            {
                //Class properties
                ContractPeriodId = item.ContractPeriodId,
                RecipientTableId = (int)item.RecipientTableId,
                RecipientRecordId = item.RecipientRecordId,
                SentDateTime = item.SentDateTime,
                ReceivedDateTime = item.ReceivedDateTime,
                ReturnRequiredByDate = item.ReturnRequiredByDate,
                SendMethod = (byte)item.SendMethod,
                ReceiveMethod = (byte)item.ReceiveMethod,
                InstructionText = item.InstructionText,
                Notes = item.Notes,
            };

            return dto;
        }
        #endregion
    }
    #endregion
}
