using System;
using System.Data.SqlClient;
using Ixledor.Common.Adaptors;
using Ixledor.Itris.BusinessObjects;
using Ixledor.Itris.Interfaces.Placements.BusinessObjects;
using Ixledor.Itris.Interfaces.Placements.DataTransferObjects;

namespace Ixledor.Itris.Adaptors
{
    #region Placements
    /// <summary>
    /// Maps split fees. A share of the fee, either a fixed value or a percentage as set by
    /// ValueType, passes from a source record to a recipient record, each named by a table id and a
    /// record id.
    /// </summary>
    public class SplitFeeAdaptor : CommonWorkspaceAdaptor<ISplitFee, ISplitFeeSelectDto, ISplitFeeDto>
    {
        #region IBusinessObjectAdaptor Members

        /// <summary>
        /// Builds the full display object from a select record, including the recipient, filled-by,
        /// record image and permission details.
        /// </summary>
        public override ISplitFee CreateBusinessObject(ISplitFeeSelectDto item)
        {
            return new SplitFee
            {
                PersonId = item.PersonId,
                SourceTableId = (Ixledor.Itris.Lib.Common.ItrisTableId)item.SourceTableId,
                SourceRecordId = item.SourceRecordId,
                RecipientTableId = (Ixledor.Itris.Lib.Common.ItrisTableId)item.RecipientTableId,
                RecipientRecordId = item.RecipientRecordId,
                Value = item.Value,
                ValueType = (Ixledor.Itris.Lib.Common.ItrisValuePercentageType)item.ValueType,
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
                RecordImagePermissionGroup = new Ixledor.Itris.Lib.Common.RecordImagePermissionGroup
                {
                    RecordImage = new Ixledor.Itris.Lib.Common.RecordImage
                    {
                        ImageDateTime = item.ImageDateTime,
                        ImageDocumentFileId = item.ImageDocumentFileId,
                        ImageDocumentId = item.ImageDocumentId,
                        ImageRecordId = item.ImageRecordId,
                        ImageTableId = item.ImageTableId == null ? (Ixledor.Itris.Lib.Common.ItrisTableId?)null : (Ixledor.Itris.Lib.Common.ItrisTableId)item.ImageTableId,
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
        /// <summary>
        /// Builds the business object from a DTO with only the stored fields. The image group stays
        /// unset here, unlike in the select mapping.
        /// </summary>
        public override ISplitFee CreateBusinessObjectFromDto(ISplitFeeDto item)
        {
            return new SplitFee
            {
                PersonId = item.PersonId,
                SourceTableId = (Ixledor.Itris.Lib.Common.ItrisTableId)item.SourceTableId,
                SourceRecordId = item.SourceRecordId,
                RecipientTableId = (Ixledor.Itris.Lib.Common.ItrisTableId)item.RecipientTableId,
                RecipientRecordId = item.RecipientRecordId,
                Value = item.Value,
                ValueType = (Ixledor.Itris.Lib.Common.ItrisValuePercentageType)item.ValueType,
                Reason = item.Reason,
            };
        }

        /// <summary>
        /// The enum fields go back to int. These numbers must match what the two create methods
        /// cast back to the enums.
        /// </summary>
        public override ISplitFeeDto CreateDataTransferObject(ISplitFee item)
        {
            return new Ixledor.Itris.DataTransferObjects.SplitFeeDto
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
