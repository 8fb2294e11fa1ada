/*
 * Converts feature suggestion records between the select row, the DTO and the business object by
 * overriding the three factory methods of CommonWorkspaceAdaptor. Each method builds a new object
 * and copies the same seven fields, so the three shapes stay in step only while their field lists
 * match.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Accounting.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Accounting.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    /// <summary>
    /// Plain field-for-field copy in all three directions; no field is converted.
    /// </summary>
    public class FeatureSuggestionAdaptor : CommonWorkspaceAdaptor<IFeatureSuggestion, IFeatureSuggestionSelectDto, IFeatureSuggestionDto>
    {
        /// <summary>
        /// Read path from a select row; SentDateTime and the text fields pass through untouched, so
        /// their time zone and length are whatever storage supplied.
        /// </summary>
        public override IFeatureSuggestion CreateBusinessObject(IFeatureSuggestionSelectDto item)
        {
            return new FeatureSuggestion
            {
                UserId = item.UserId,
                FeatureAreaName = item.FeatureAreaName,
                Description = item.Description,
                Benefits = item.Benefits,
                CurrentVersion = item.CurrentVersion,
                AdditionalInformation = item.AdditionalInformation,
                SentDateTime = item.SentDateTime
            };
        }

        /// <summary>
        /// Kept identical to CreateBusinessObject, so a new field must be added in all three
        /// methods.
        /// </summary>
        public override IFeatureSuggestion CreateBusinessObjectFromDto(IFeatureSuggestionDto item)
        {
            return new FeatureSuggestion
            {
                UserId = item.UserId,
                FeatureAreaName = item.FeatureAreaName,
                Description = item.Description,
                Benefits = item.Benefits,
                CurrentVersion = item.CurrentVersion,
                AdditionalInformation = item.AdditionalInformation,
                SentDateTime = item.SentDateTime
            };
        }

        /// <summary>
        /// Write path; nothing is trimmed or checked here, so empty or null text reaches the DTO
        /// exactly as the business object holds it.
        /// </summary>
        public override IFeatureSuggestionDto CreateDataTransferObject(IFeatureSuggestion item)
        {
            // A null item throws NullReferenceException at the first property read, so no DTO is
            // returned.
            return new FeatureSuggestionDto
            {
                UserId = item.UserId,
                FeatureAreaName = item.FeatureAreaName,
                Description = item.Description,
                Benefits = item.Benefits,
                CurrentVersion = item.CurrentVersion,
                AdditionalInformation = item.AdditionalInformation,
                SentDateTime = item.SentDateTime
            };
        }
    }
}
