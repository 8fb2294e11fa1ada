using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Accounting.DataTransferObjects
{
    public interface IFeatureSuggestionDto : ICommonDataTransferObject
    {
            int UserId { get; set; }
        string FeatureAreaName { get; set; }
        string Description { get; set; }
        string Benefits { get; set; }
        string CurrentVersion { get; set; }
        string AdditionalInformation { get; set; }
        /// <summary>
        /// Stays null until the suggestion has been sent.
        /// </summary>
        DateTime? SentDateTime { get; set; }
}
}
