/*
 * Converts marketing preferences between select rows, transfer objects and MarketingPreference
 * business objects. Every path also copies the Id and the created and modified user and time
 * fields. All three paths carry the same thirteen fields. RecordStatus, TableId and Preference are
 * numbers on the row and DTO side and enums on the business object side.
 */
using Ixledor.Common.Adaptors;

using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Adaptors
{
    /// <summary>
    /// RecordStatus comes from Ixledor.Common.Lib.Enums, while TableId and Preference use
    /// DramevioTableId and MarketingPreferenceTypes. TableId and RecordId together name the record
    /// that the preference belongs to.
    /// </summary>
    public class MarketingPreferenceAdaptor : CommonWorkspaceAdaptor<IMarketingPreference, IMarketingPreferenceSelectDto, IMarketingPreferenceDto>
    {
        /// <summary>
        /// All three enum casts are unchecked, so numbers with no named member pass through
        /// unchanged. A null item throws NullReferenceException at the first property read.
        /// </summary>
        public override IMarketingPreference CreateBusinessObject(IMarketingPreferenceSelectDto item)
        {
            return new MarketingPreference
                       {
                         Id = item.Id,
                         CreatedUserId = item.CreatedUserId,
                         CreatedDateTime = item.CreatedDateTime,
                         ModifiedUserId = item.ModifiedUserId,
                         ModifiedDateTime = item.ModifiedDateTime,
                         RecordStatus = (Ixledor.Common.Lib.Enums.RecordStatus)item.RecordStatus,
                         TableId = (DramevioTableId)item.TableId, 
                         RecordId = item.RecordId, 
                         Preference = (MarketingPreferenceTypes)item.Preference, 
                         OptionState = item.OptionState, 
                         ExpiryDate = item.ExpiryDate, 
                         ExpiryMonths = item.ExpiryMonths, 
                         Notes = item.Notes
                       };
        }

        /// <summary>
        /// Copies the same thirteen fields with the same casts as the select path, so both routes
        /// give equal business objects for equal input.
        /// </summary>
        public override IMarketingPreference CreateBusinessObjectFromDto(IMarketingPreferenceDto item)
        {
            return new MarketingPreference
            {
              Id = item.Id,
              CreatedUserId = item.CreatedUserId,
              CreatedDateTime = item.CreatedDateTime,
              ModifiedUserId = item.ModifiedUserId,
              ModifiedDateTime = item.ModifiedDateTime,
              RecordStatus = (Ixledor.Common.Lib.Enums.RecordStatus)item.RecordStatus,
              TableId = (DramevioTableId)item.TableId,
              RecordId = item.RecordId,
              Preference = (MarketingPreferenceTypes)item.Preference,
              OptionState = item.OptionState,
              ExpiryDate = item.ExpiryDate,
              ExpiryMonths = item.ExpiryMonths,
              Notes = item.Notes
            };
        }

        /// <summary>
        /// RecordStatus and Preference are narrowed to byte, so they keep their value only within 0
        /// to 255. TableId goes back to int unchanged; for example, a TableId of 12 is written as
        /// 12.
        /// </summary>
        public override IMarketingPreferenceDto CreateDataTransferObject(IMarketingPreference item)
        {
            return new MarketingPreferenceDto
            {
              Id = item.Id,
              CreatedUserId = item.CreatedUserId,
              CreatedDateTime = item.CreatedDateTime,
              ModifiedUserId = item.ModifiedUserId,
              ModifiedDateTime = item.ModifiedDateTime,
              RecordStatus = (byte)item.RecordStatus,
              TableId = (int)item.TableId,
              RecordId = item.RecordId,
              Preference = (byte)item.Preference,
              OptionState = item.OptionState,
              ExpiryDate = item.ExpiryDate,
              ExpiryMonths = item.ExpiryMonths,
              Notes = item.Notes
            };
        }
    }
}
