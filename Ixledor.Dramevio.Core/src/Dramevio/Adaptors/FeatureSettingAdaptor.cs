/*
 * Maps feature setting records between DTO forms, which carry the two control ids as strings, and
 * the FeatureSetting business object, which holds them as Guid values. Both read paths convert the
 * ids through ParseGuid. The write path turns them back into text with Guid.ToString, and every
 * other field is copied unchanged.
 */
using System;
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Settings.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Settings.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    public class FeatureSettingAdaptor : CommonWorkspaceAdaptor<IFeatureSetting, IFeatureSettingSelectDto, IFeatureSettingDto>
    {
        public override IFeatureSetting CreateBusinessObject(IFeatureSettingSelectDto item)
        {
            return new FeatureSetting
            {
                ControlId = ParseGuid(item.ControlId),
                ParentControlId = ParseGuid(item.ParentControlId),
                UserId = item.UserId,
                IsAvailable = item.IsAvailable,
                IsAgencyControlled = item.IsAgencyControlled,
                StartDate = item.StartDate,
                EndDate = item.EndDate
            };
        }

        public override IFeatureSetting CreateBusinessObjectFromDto(IFeatureSettingDto item)
        {
            return new FeatureSetting
            {
                ControlId = ParseGuid(item.ControlId),
                ParentControlId = ParseGuid(item.ParentControlId),
                UserId = item.UserId,
                IsAvailable = item.IsAvailable,
                IsAgencyControlled = item.IsAgencyControlled,
                StartDate = item.StartDate,
                EndDate = item.EndDate
            };
        }

        public override IFeatureSettingDto CreateDataTransferObject(IFeatureSetting item)
        {
            // An id read in as null or empty comes back out as the text of Guid.Empty rather than
            // as an empty string, because ToString is applied to the Guid value.
            return new FeatureSettingDto
            {
                ControlId = item.ControlId.ToString(),
                ParentControlId = item.ParentControlId.ToString(),
                UserId = item.UserId,
                IsAvailable = item.IsAvailable,
                IsAgencyControlled = item.IsAgencyControlled,
                StartDate = item.StartDate,
                EndDate = item.EndDate
            };
        }

        /// <summary>
        /// Treats null and empty strings as no id and returns Guid.Empty. Any other text goes to
        /// Guid.Parse, which throws FormatException when it is not a valid guid, so one malformed
        /// id stops the whole mapping.
        /// </summary>
        private Guid ParseGuid(string guidString)
        {
            if (!string.IsNullOrEmpty(guidString))
            {
                return Guid.Parse(guidString);
            }
            return Guid.Empty;
        }
    }
}
