using System.Runtime.Serialization;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// Business object for csv export field settings.
    /// </summary>
    [DataContract]
    public class CsvExportFieldSettings : ICsvExportFieldSettings
    {
        /// <summary>
        /// Name
        /// </summary>
        [DataMember(Name = "Name")]
        public string Name { get; set; }

        /// <summary>
        /// DisplayIndex
        /// </summary>
        [DataMember(Name = "DisplayIndex")]
        public int DisplayIndex { get; set; }

        /// <summary>
        /// IsHidden
        /// </summary>
        [DataMember(Name = "IsHidden")]
        public bool IsHidden { get; set; }

        /// <summary>
        /// LocalName
        /// </summary>
        [IgnoreDataMember]
        // This is not a persisted property therefore is ignored when serialised
        public string LocalName { get; set; }
    }
}
