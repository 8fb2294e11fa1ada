/*
 * Converts split fee records between the select DTO, the plain DTO and the SplitFee business
 * object. The select DTO supplies the editable fields plus company, contact, person, job, user,
 * filled-by and recipient details. It also supplies flat image columns, which are regrouped into a
 * nested RecordImagePermissionGroup. The DTO path handles only PersonId, the source and recipient
 * table and record ids, Value, ValueType and Reason. On that path the table ids and ValueType are
 * turned between enums and ints.
 */
using System;
using System.Data.SqlClient;
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    #region Placements
    public class SplitFeeAdaptor : CommonWorkspaceAdaptor<ISplitFee, ISplitFeeSelectDto, ISplitFeeDto>
    {
        #region IBusinessObjectAdaptor Members

        /// <summary>
        /// SourceTableId, RecipientTableId and ValueType are cast to their enums without checks, so
        /// an undefined number survives the round trip. For example, a SourceTableId of 12 becomes
        /// (DramevioTableId)12 here and 12 again in the DTO.
        /// </summary>
        public override ISplitFee CreateBusinessObject(ISplitFeeSelectDto item)
        {
            // A RecordImagePermissionGroup and its RecordImage are created for every row, even
            // when all image columns are null, so both objects are always set on this result. A
            // null ImageTableId stays null, and any other value is cast to DramevioTableId. A null
            // SplitValueCurrencyId becomes 0 rather than staying null, so null gives 0 and 3 gives
            // 3, and a missing currency cannot be told apart from a stored 0.
            return new SplitFee
            {
                PersonId = item.PersonId,
                SourceTableId = (Ixledor.Dramevio.Lib.Common.DramevioTableId)item.SourceTableId,
                SourceRecordId = item.SourceRecordId,
                RecipientTableId = (Ixledor.Dramevio.Lib.Common.DramevioTableId)item.RecipientTableId,
                RecipientRecordId = item.RecipientRecordId,
                Value = item.Value,
                ValueType = (Ixledor.Dramevio.Lib.Common.DramevioValuePercentageType)item.ValueType,
                Reason = item.Reason,
                CompanyId = item.CompanyId,
                CompanyName = item.CompanyName,
                CompanyContactId = item.CompanyContactId,
                CompanyContactTitle = item.CompanyContactTitle,
                CompanyContactFirstName = item.CompanyContactFirstName,
                CompanyContactMiddleName = item.CompanyContactMiddleName,
                CompanyContactLastName = item.CompanyContactLastName,
                PersonTitle = item.PersonTitle,
                PersonFirstName = item.PersonFirstName,
                PersonMiddleName = item.PersonMiddleName,
                PersonLastName = item.PersonLastName,
                JobId = item.JobId,
                JobTitle = item.JobTitle,
                CreatedUserFirstName = item.CreatedUserFirstName,
                CreatedUserLastName = item.CreatedUserLastName,
                ModifiedUserFirstName = item.ModifiedUserFirstName,
                ModifiedUserLastName = item.ModifiedUserLastName,
                RecordImagePermissionGroup = new Ixledor.Dramevio.Lib.Common.RecordImagePermissionGroup
                {
                    RecordImage = new Ixledor.Dramevio.Lib.Common.RecordImage
                    {
                        ImageDateTime = item.ImageDateTime,
                        ImageDocumentFileId = item.ImageDocumentFileId,
                        ImageDocumentId = item.ImageDocumentId,
                        ImageRecordId = item.ImageRecordId,
                        ImageTableId = item.ImageTableId == null ? null : (Ixledor.Dramevio.Lib.Common.DramevioTableId)item.ImageTableId,
                    },
                    ImagePermissionGroupId = item.ImagePermissionGroupId,
                },
                FilledByUserId = item.FilledByUserId,
                FilledByUserPersonId = item.FilledByUserPersonId,
                FilledByUserFirstName = item.FilledByUserFirstName,
                FilledByUserLastName = item.FilledByUserLastName,
                FilledByUserPosition = item.FilledByUserPosition,
                PercentageAvailable = item.PercentageAvailable,
                RecipientFirstName = item.RecipientFirstName,
                RecipientLastName = item.RecipientLastName,
                RecipientCompanyName = item.RecipientCompanyName,
                RecipientPosition = item.RecipientPosition,
                SplitValueCurrencyId = item.SplitValueCurrencyId == null ? 0 : (int)item.SplitValueCurrencyId,
                TotalEntityValue = item.TotalEntityValue,
                RecipientPersonId = item.RecipientPersonId,
            };
        }
        public override ISplitFee CreateBusinessObjectFromDto(ISplitFeeDto item)
        {
            // Fills only the eight editable fields. Display data, the image group and
            // SplitValueCurrencyId are not set here, so they keep whatever SplitFee gives them by
            // default.
            return new SplitFee
            {
                PersonId = item.PersonId,
                SourceTableId = (Ixledor.Dramevio.Lib.Common.DramevioTableId)item.SourceTableId,
                SourceRecordId = item.SourceRecordId,
                RecipientTableId = (Ixledor.Dramevio.Lib.Common.DramevioTableId)item.RecipientTableId,
                RecipientRecordId = item.RecipientRecordId,
                Value = item.Value,
                ValueType = (Ixledor.Dramevio.Lib.Common.DramevioValuePercentageType)item.ValueType,
                Reason = item.Reason,
            };
        }

        public override ISplitFeeDto CreateDataTransferObject(ISplitFee item)
        {
            // Casts the enums back to int for the DTO, the reverse of the read-side casts. The DTO
            // holds exactly the eight values that CreateBusinessObjectFromDto reads.
            return new Ixledor.Dramevio.DataTransferObjects.SplitFeeDto
            {
                PersonId = item.PersonId,
                SourceTableId = (int)item.SourceTableId,
                SourceRecordId = item.SourceRecordId,
                RecipientTableId = (int)item.RecipientTableId,
                RecipientRecordId = item.RecipientRecordId,
                Value = item.Value,
                ValueType = (int)item.ValueType,
                Reason = item.Reason
            };
        }
        #endregion
    }
    #endregion
}
