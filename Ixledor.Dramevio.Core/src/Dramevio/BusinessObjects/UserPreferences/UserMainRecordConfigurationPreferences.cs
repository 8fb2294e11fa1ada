using Ixledor.Dramevio.Interfaces.Settings.UserPreferences;
using Ixledor.Dramevio.Lib.Common;
using System.Runtime.Serialization;

namespace Ixledor.Dramevio.BusinessObjects.UserPreferences
{
    /// <summary>
    /// One tile of a record screen's layout: which feature, in which area, and whether it shows.
    /// The list it sits in gives its order.
    /// </summary>
    [DataContract]
    public class UserMainRecordConfigurationPreferences : IUserMainRecordConfigurationPreferences
    {
        [DataMember(Name = "RecordTableId")]
        public DramevioTableId RecordTableId { get; set; }

        [DataMember(Name = "FeatureId")]
        public DramevioFeature FeatureId { get; set; }

        [DataMember(Name = "Location")]
        public MainRecordFeatureLocation Location { get; set; }

        [DataMember(Name = "IsVisible")]
        public bool IsVisible { get; set; }
    }
}
