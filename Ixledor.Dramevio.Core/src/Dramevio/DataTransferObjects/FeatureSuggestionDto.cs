/*
 * Holds a user's feature suggestion: the feature area, description, benefits, current version text
 * and further information, with a nullable sent time that stays null until set.
 */
using System;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Accounting.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class FeatureSuggestionDto : CommonDataTransferObject, IFeatureSuggestionDto
    {
        #region Public Properties

        public int UserId { get; set; }
        public string FeatureAreaName { get; set; }
        public string Description { get; set; }
        public string Benefits { get; set; }
        public string CurrentVersion { get; set; }
        public string AdditionalInformation { get; set; }
        public DateTime? SentDateTime { get; set; }
        #endregion
    }
}
