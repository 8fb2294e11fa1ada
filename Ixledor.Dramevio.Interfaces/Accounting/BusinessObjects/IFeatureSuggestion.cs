using Ixledor.Common.Interfaces.BusinessObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Accounting.BusinessObjects
{
    public interface IFeatureSuggestion : ICommonBusinessObject
    {
            /// <summary>
        /// User Id
        /// </summary>
        int UserId { get; set; }
        /// <summary>
        /// Name of the feature area
        /// </summary>
        string FeatureAreaName { get; set; }
        /// <summary>
        /// Description
        /// </summary>
        string Description { get; set; }
        /// <summary>
        /// Benefits to the business of having this feature
        /// </summary>
        string Benefits { get; set; }
        /// <summary>
        /// Version of itrix from which this suggestion was made
        /// </summary>
        string CurrentVersion { get; set; }
        /// <summary>
        /// Any additional information
        /// </summary>
        string AdditionalInformation { get; set; }
        /// <summary>
        /// Date and time the suggestion was made
        /// </summary>
        DateTime? SentDateTime { get; set; }
}
}
